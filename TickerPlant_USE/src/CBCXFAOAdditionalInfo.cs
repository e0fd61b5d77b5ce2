/*
 * Keeps the latest additional figures for each USE contract in memory and converts feed records
 * into the terminal's class form. ConvertStructToClassInfo turns a tagInfoFeedBCXFAOAdditionalInfo
 * into a CTickerPlantBCXFAOAdditionalInfo. AddOrUpdateBCXFAOAdditionalDetail then stores a copy
 * under a CBCXFAOScripInfo.CreateKey key, and GetBCXFAOAdditionalDetail copies it back out into a
 * caller's object. Objects are never shared with callers in either direction, so later changes to
 * a caller's object do not alter the stored figures.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_USE
{
    /// <summary>
    /// Store of the additional figures (previous day, week, month, 52-week, lifetime) of each USE
    /// contract, keyed like the scrip store (CBCXFAOScripInfo.CreateKey) under segment 36 and
    /// instrument type 1. The market picture reads them back when it is converted.
    /// </summary>
    public class CBCXFAOAdditionalInfo
    {
        /// <summary>
        /// Maps the CreateKey string to a stored CTickerPlantBCXFAOAdditionalInfo; every entry
        /// object is created and owned by this class.
        /// </summary>
        private Hashtable m_objBCXFAOAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores a copy of the record; a repeated contract replaces its figures.
        /// </summary>
        public short AddOrUpdateBCXFAOAdditionalDetail(CTickerPlantBCXFAOAdditionalInfo f_objTickerPlantBCXFAOAdditionalInfo)
        {
            string l_strKey = "";
            // Segment 36 and instrument type 1 are fixed here rather than read from the record's
            // header, so every entry is keyed as segment 36, type 1. For example, FT code 12,
            // asset token 7, FUTCUR, symbol ABC, expiry 0, strike 0 and option XX give
            // 36|1|12|7|FUTCUR|ABC|0|0|XX.
            CBCXFAOScripInfo.CreateKey(36, 1, f_objTickerPlantBCXFAOAdditionalInfo.m_nFTCode, f_objTickerPlantBCXFAOAdditionalInfo.m_nAssetToken,
                f_objTickerPlantBCXFAOAdditionalInfo.m_btInstrumentTypeName, f_objTickerPlantBCXFAOAdditionalInfo.m_btSymbol,
                f_objTickerPlantBCXFAOAdditionalInfo.m_nExpiryDate, f_objTickerPlantBCXFAOAdditionalInfo.m_nStrikePrice,
                f_objTickerPlantBCXFAOAdditionalInfo.m_btOptionType, ref l_strKey);

            // The Hashtable indexer returns null for a missing key instead of throwing, which is
            // what the null test relies on.
            CTickerPlantBCXFAOAdditionalInfo l_objStored = (CTickerPlantBCXFAOAdditionalInfo)m_objBCXFAOAdditionalInfoHashtable[l_strKey];
            if (l_objStored == null)
            {
                // A new entry gets its own object, so the caller's object never enters the table
                // and can be reused for the next record.
                l_objStored = new CTickerPlantBCXFAOAdditionalInfo();
                m_objBCXFAOAdditionalInfoHashtable.Add(l_strKey, l_objStored);
            }
            // Runs for new and existing entries alike, so a repeated contract overwrites its
            // stored figures in place.
            l_objStored.CopyFrom(f_objTickerPlantBCXFAOAdditionalInfo);
            return 0;
        }

        /// <summary>
        /// Fills the caller's object from the stored contract; -1 when the contract is not held.
        /// </summary>
        public short GetBCXFAOAdditionalDetail(int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType, byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, ref CTickerPlantBCXFAOAdditionalInfo f_objTickerPlantBCXFAOAdditionalInfo)
        {
            string l_strKey = "";
            // Parameters arrive as option type, instrument type, symbol but go to CreateKey as
            // instrument type, symbol, option type. The key must use the same fixed 36 and 1 as
            // AddOrUpdate for a lookup to hit.
            CBCXFAOScripInfo.CreateKey(36, 1, f_nFTCode, f_nAssetToken, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_strKey);

            CTickerPlantBCXFAOAdditionalInfo l_objStored = (CTickerPlantBCXFAOAdditionalInfo)m_objBCXFAOAdditionalInfoHashtable[l_strKey];
            if (l_objStored == null)
            {
                return -1;
            }
            // Copies into the caller's existing object; the ref is not reassigned, so the caller
            // keeps its own object and the stored one stays private.
            f_objTickerPlantBCXFAOAdditionalInfo.CopyFrom(l_objStored);
            return 0;
        }

        /// <summary>
        /// Removes the contract's figures; -1 when the contract is not held.
        /// </summary>
        public short DeleteBCXFAOAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType, byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice)
        {
            string l_strKey = "";
            // Unlike Add and Get, segment and instrument type come from the caller, so an entry is
            // found only when they are passed as 36 and 1.
            CBCXFAOScripInfo.CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_nAssetToken, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_strKey);
            // Checked first so that a missing contract yields -1; Hashtable.Remove on its own
            // would do nothing and report nothing.
            if (!m_objBCXFAOAdditionalInfoHashtable.ContainsKey(l_strKey))
            {
                return -1;
            }
            m_objBCXFAOAdditionalInfoHashtable.Remove(l_strKey);
            return 0;
        }

        /// <summary>
        /// Copies a feed record into the caller's object, with the terminal's additional message
        /// code (90024). Always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBCXFAOAdditionalInfo f_stInfoFeedBCXFAOAdditionalInfo, CTickerPlantBCXFAOAdditionalInfo f_objTickerPlantBCXFAOAdditionalInfo)
        {
            f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBCXFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBCXFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The feed's own message code is replaced by 90024, which lies outside the 1-based
            // feed codes, so later consumers can tell these records from the other USE messages.
            f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CBCXConstants.TerminalBCXFAOAdditionalMsgTypes.INFOFEED_USER_BCX_FAO_ADDITIONAL_INFO_MSG_CODE;
            f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Only the version is null-checked. The 12-byte copy needs both the source and the
            // header's m_btMsgVersion to hold at least 12 bytes, or Buffer.BlockCopy throws
            // ArgumentException.
            if (f_stInfoFeedBCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion != null)
                Buffer.BlockCopy(f_stInfoFeedBCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantBCXFAOAdditionalInfo.m_nFTCode = f_stInfoFeedBCXFAOAdditionalInfo.FTCode;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nAssetToken = f_stInfoFeedBCXFAOAdditionalInfo.AssetToken;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nExpiryDate = f_stInfoFeedBCXFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nStrikePrice = f_stInfoFeedBCXFAOAdditionalInfo.StrikePrice;
            // Counts 3, 11, 2 and 7 match each source array's SizeConst. These four copies run
            // unconditionally, so a default struct whose arrays were never allocated makes
            // Buffer.BlockCopy throw ArgumentNullException here.
            Buffer.BlockCopy(f_stInfoFeedBCXFAOAdditionalInfo.OptionType, 0, f_objTickerPlantBCXFAOAdditionalInfo.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBCXFAOAdditionalInfo.Symbol, 0, f_objTickerPlantBCXFAOAdditionalInfo.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedBCXFAOAdditionalInfo.MarketType, 0, f_objTickerPlantBCXFAOAdditionalInfo.m_btMarketType, 0, 2);
            Buffer.BlockCopy(f_stInfoFeedBCXFAOAdditionalInfo.InstrumentTypeName, 0, f_objTickerPlantBCXFAOAdditionalInfo.m_btInstrumentTypeName, 0, 7);

            // The 23 figures are copied one-to-one with no scaling, in the struct's field order.
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevLTP = f_stInfoFeedBCXFAOAdditionalInfo.PrevLTP;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevOpenPrice = f_stInfoFeedBCXFAOAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevHighPrice = f_stInfoFeedBCXFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevLowPrice = f_stInfoFeedBCXFAOAdditionalInfo.PrevLowPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevClosePrice = f_stInfoFeedBCXFAOAdditionalInfo.PrevClosePrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevATP = f_stInfoFeedBCXFAOAdditionalInfo.PrevATP;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevWAP = f_stInfoFeedBCXFAOAdditionalInfo.PrevWAP;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevSettlementPrice = f_stInfoFeedBCXFAOAdditionalInfo.PrevSettlementPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevOpenInterest = f_stInfoFeedBCXFAOAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevNoOfTrades = f_stInfoFeedBCXFAOAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedBCXFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedBCXFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekTotalTradedQty = f_stInfoFeedBCXFAOAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekTotalTradeValue = f_stInfoFeedBCXFAOAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekClosePrice = f_stInfoFeedBCXFAOAdditionalInfo.WeekClosePrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekHighPrice = f_stInfoFeedBCXFAOAdditionalInfo.WeekHighPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekLowPrice = f_stInfoFeedBCXFAOAdditionalInfo.WeekLowPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nMonthHighPrice = f_stInfoFeedBCXFAOAdditionalInfo.MonthHighPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nMonthLowPrice = f_stInfoFeedBCXFAOAdditionalInfo.MonthLowPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedBCXFAOAdditionalInfo.Week52HighPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedBCXFAOAdditionalInfo.Week52LowPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedBCXFAOAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantBCXFAOAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedBCXFAOAdditionalInfo.LifeTimeLowPrice;
            return 0;
        }
    }
}
