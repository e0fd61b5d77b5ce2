/*
 * Keeps the latest NYMEX additional record for each contract in memory and converts feed structs
 * into such records. ConvertStructToClassInfo copies a feed struct field by field into a record
 * the caller has already allocated, including its header. AddOrUpdateNYMEXAdditionalDetail then
 * files that record under a string key built from the header's segment and instrument type, the FT
 * code and the exchange symbol. Get and delete rebuild the same key from their arguments, so those
 * four values must match the ones in the stored record. The table holds the caller's object
 * itself, so later changes to that object show up in the store.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NYMEX
{
    /// <summary>
    /// Keyed store of the NYMEX additional info: one CTickerPlantNYMEXAdditional per contract,
    /// under the key "segment|instrument type|FT code|exchange symbol".
    /// </summary>
    public class CNYMEXAdditionalInfo
    {
        /// <summary>
        /// Keys are strings such as "8|1|1234|CL"; values are CTickerPlantNYMEXAdditional objects.
        /// </summary>
        private Hashtable m_objNYMEXAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores the record under the segment and instrument type of its header, replacing the
        /// record stored before for the same contract.
        /// </summary>
        public Int16 AddOrUpdateNYMEXAdditionalDetail(CTickerPlantNYMEXAdditional f_objTickerPlantNYMEXAdditional)
        {
            String strKey = "";

            // Segment and instrument type come from the record's own header, not from arguments,
            // so the header must be filled (ConvertStructToClassInfo does this) before adding.
            // Otherwise the record lands under whatever segment and type its header holds.
            if (-1 == CreateKey(f_objTickerPlantNYMEXAdditional.m_objTickerPlantMsgHeader.m_nSegmentId,
                                f_objTickerPlantNYMEXAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                f_objTickerPlantNYMEXAdditional.m_nFTCode, f_objTickerPlantNYMEXAdditional.m_btExchangeSymbol, ref strKey))
            {
                CErrorLog.WriteLog("NYMEXAdditionalInfo.cs", " AddOrUpdateNYMEXAdditionalDetail()", "CreateKey() Failed.", 9);
                return -1;
            }

            // Checking first keeps Hashtable.Add from throwing on a duplicate key. An existing
            // entry is replaced by the new object as a whole, not merged field by field.
            if (1 == IsKeyExist(strKey))
            {
                m_objNYMEXAdditionalInfoHashtable[strKey] = f_objTickerPlantNYMEXAdditional;
            }
            else
            {
                m_objNYMEXAdditionalInfoHashtable.Add(strKey, f_objTickerPlantNYMEXAdditional);
            }
            return 0;
        }

        /// <summary>
        /// Hands back the stored record of the contract; -1 when none is stored.
        /// </summary>
        public Int16 GetNYMEXAdditionalDetail(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref CTickerPlantNYMEXAdditional f_objTickerPlantNYMEXAdditional)
        {
            String strKey = "";

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref strKey))
            {
                CErrorLog.WriteLog("NYMEXAdditionalInfo.cs", " GetNYMEXAdditionalDetail()", "CreateKey() Failed.", 9);
                return -1;
            }

            // A missing key returns -1 without a log entry and leaves the ref argument as the
            // caller passed it, so callers must test the return value before using it.
            if (1 != IsKeyExist(strKey))
            {
                return -1;
            }
            // The stored object itself is handed back, not a copy; changing it changes the store's
            // entry.
            f_objTickerPlantNYMEXAdditional = (CTickerPlantNYMEXAdditional)m_objNYMEXAdditionalInfoHashtable[strKey];
            return 0;
        }

        /// <summary>
        /// Removes the record of the contract; -1 when none is stored.
        /// </summary>
        public Int16 DeleteNYMEXAdditionalInfo(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            String strKey = "";

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref strKey))
            {
                CErrorLog.WriteLog("NYMEXAdditionalInfo.cs", " DeleteNYMEXAdditionalInfo()", "CreateKey() Failed.", 9);
                return -1;
            }

            // Deleting a contract that is not stored returns -1, so callers can tell whether
            // anything was removed.
            if (1 != IsKeyExist(strKey))
            {
                return -1;
            }
            m_objNYMEXAdditionalInfoHashtable.Remove(strKey);
            return 0;
        }

        public Int16 CleanUp()
        {
            // Removes every contract in every segment.
            m_objNYMEXAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Fills an allocated record from the feed struct.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedNYMEXAdditionalInfo f_stInfoFeedNYMEXAdditionalInfo, CTickerPlantNYMEXAdditional f_objTickerPlantNYMEXAdditional)
        {
            try
            {
                f_objTickerPlantNYMEXAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNYMEXAdditionalInfo.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantNYMEXAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNYMEXAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantNYMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNYMEXAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantNYMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedNYMEXAdditionalInfo.InfoFeedMsgHeader.MsgCode;
                f_objTickerPlantNYMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNYMEXAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantNYMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNYMEXAdditionalInfo.InfoFeedMsgHeader.MsgLength;
                // When the struct carries no version array the copy is skipped, and the record
                // keeps the version bytes it already had.
                if (null != f_stInfoFeedNYMEXAdditionalInfo.InfoFeedMsgHeader.MsgVersion)
                {
                    // Copies 12 bytes, so the record's version array must be at least 12 long; a
                    // shorter one makes BlockCopy throw, and the catch below turns that into -1.
                    Buffer.BlockCopy(f_stInfoFeedNYMEXAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNYMEXAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantNYMEXAdditional.m_nFTCode = f_stInfoFeedNYMEXAdditionalInfo.FTCode;
                // The three text fields are copied at fixed widths of 21, 21 and 3 bytes with no
                // null check. A null or shorter source array throws, the catch returns -1, and the
                // fields copied before that point stay overwritten.
                Buffer.BlockCopy(f_stInfoFeedNYMEXAdditionalInfo.Symbol, 0, f_objTickerPlantNYMEXAdditional.m_btSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedNYMEXAdditionalInfo.ExchangeSymbol, 0, f_objTickerPlantNYMEXAdditional.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedNYMEXAdditionalInfo.OptionType, 0, f_objTickerPlantNYMEXAdditional.m_btOptionType, 0, 3);
                f_objTickerPlantNYMEXAdditional.m_nPriceMultiplier = f_stInfoFeedNYMEXAdditionalInfo.PriceMultiplier;
                f_objTickerPlantNYMEXAdditional.m_nStrikePriceMultiplier = f_stInfoFeedNYMEXAdditionalInfo.StrikePriceMultiplier;
                f_objTickerPlantNYMEXAdditional.m_nContractExpiry = f_stInfoFeedNYMEXAdditionalInfo.ContractExpiry;
                f_objTickerPlantNYMEXAdditional.m_nStrikePrice = f_stInfoFeedNYMEXAdditionalInfo.StrikePrice;
                f_objTickerPlantNYMEXAdditional.m_nPrevATP = f_stInfoFeedNYMEXAdditionalInfo.PrevATP;
                f_objTickerPlantNYMEXAdditional.m_nPrevWAP = f_stInfoFeedNYMEXAdditionalInfo.PrevWAP;
                f_objTickerPlantNYMEXAdditional.m_nPrevSettlementPrice = f_stInfoFeedNYMEXAdditionalInfo.PrevSettlementPrice;
                f_objTickerPlantNYMEXAdditional.m_nPrevLTP = f_stInfoFeedNYMEXAdditionalInfo.PrevLTP;
                f_objTickerPlantNYMEXAdditional.m_nPrevNoOfTrades = f_stInfoFeedNYMEXAdditionalInfo.PrevNoOfTrades;
                f_objTickerPlantNYMEXAdditional.m_nPrevTotalVolumeTraded = f_stInfoFeedNYMEXAdditionalInfo.PrevTotalVolumeTraded;
                f_objTickerPlantNYMEXAdditional.m_nPrevTotalTradeValue = f_stInfoFeedNYMEXAdditionalInfo.PrevTotalTradeValue;
                f_objTickerPlantNYMEXAdditional.m_nWeekTotalTradedQty = f_stInfoFeedNYMEXAdditionalInfo.WeekTotalTradedQty;
                f_objTickerPlantNYMEXAdditional.m_nWeekTotalTradeValue = f_stInfoFeedNYMEXAdditionalInfo.WeekTotalTradeValue;
                f_objTickerPlantNYMEXAdditional.m_nPrevOpenInterest = f_stInfoFeedNYMEXAdditionalInfo.PrevOpenInterest;
                f_objTickerPlantNYMEXAdditional.m_nPreviousOpenRate = f_stInfoFeedNYMEXAdditionalInfo.PreviousOpenRate;
                f_objTickerPlantNYMEXAdditional.m_nPreviousHighRate = f_stInfoFeedNYMEXAdditionalInfo.PreviousHighRate;
                f_objTickerPlantNYMEXAdditional.m_nPreviousLowRate = f_stInfoFeedNYMEXAdditionalInfo.PreviousLowRate;
                f_objTickerPlantNYMEXAdditional.m_nPrevClosePrice = f_stInfoFeedNYMEXAdditionalInfo.PrevClosePrice;
                f_objTickerPlantNYMEXAdditional.m_nWeekClosePrice = f_stInfoFeedNYMEXAdditionalInfo.WeekClosePrice;
                f_objTickerPlantNYMEXAdditional.m_nWeekHighPrice = f_stInfoFeedNYMEXAdditionalInfo.WeekHighPrice;
                f_objTickerPlantNYMEXAdditional.m_nWeekLowPrice = f_stInfoFeedNYMEXAdditionalInfo.WeekLowPrice;
                f_objTickerPlantNYMEXAdditional.m_nMonthHighPrice = f_stInfoFeedNYMEXAdditionalInfo.MonthHighPrice;
                f_objTickerPlantNYMEXAdditional.m_nMonthLowPrice = f_stInfoFeedNYMEXAdditionalInfo.MonthLowPrice;
                f_objTickerPlantNYMEXAdditional.m_nWeek52HighPrice = f_stInfoFeedNYMEXAdditionalInfo.Week52HighPrice;
                f_objTickerPlantNYMEXAdditional.m_nWeek52LowPrice = f_stInfoFeedNYMEXAdditionalInfo.Week52LowPrice;
                f_objTickerPlantNYMEXAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNYMEXAdditionalInfo.LifeTimeHighPrice;
                f_objTickerPlantNYMEXAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNYMEXAdditionalInfo.LifeTimeLowPrice;
                f_objTickerPlantNYMEXAdditional.m_nTPPrecision = f_stInfoFeedNYMEXAdditionalInfo.TPPrecision;
                f_objTickerPlantNYMEXAdditional.m_nSessionIndicator = f_stInfoFeedNYMEXAdditionalInfo.SessionIndicator;
            }
            catch (Exception objEx)
            {
                // Any exception during the copy gives -1, and the record is left partly filled.
                CErrorLog.WriteLog("NYMEXAdditionalInfo.cs", " ConvertStructToClassInfo()", "Exception : " + objEx.Message, 9);
                return -1;
            }
            return 0;
        }

        private static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref String f_strNYMEXAdditionalKey)
        {
            // Trailing nulls are stripped from the exchange symbol, so a 21-byte padded array and
            // its text give the same key. For example, segment 8, type 1, FT code 1234 and the
            // bytes "CL" followed by nulls give "8|1|1234|CL".
            f_strNYMEXAdditionalKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        private Int16 IsKeyExist(String f_strNYMEXAdditionalKey)
        {
            // Returns 1 or 0 rather than a bool, and callers compare the result with 1.
            if (false == m_objNYMEXAdditionalInfoHashtable.ContainsKey(f_strNYMEXAdditionalKey))
                return 0;
            return 1;
        }
    }
}
