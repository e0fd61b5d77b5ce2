/*
 * Keeps the latest additional-info record for each BSEINX contract in memory. A received feed
 * struct is first turned into a CTickerPlantBSEINXAdditionalInfo by ConvertStructToClassInfo. That
 * object is then merged into the hashtable under the key built by
 * CBSEINXMarketPictureInfo.CreateKey, and later calls read the entry by contract fields or delete
 * it. The table owns its entries: the add method writes the caller's data into an entry the store
 * creates itself, and the getter writes an entry into the caller's object through CopyFrom.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BSEINX
{
    /// <summary>
    /// Store of the BSEINX additional info (previous-day, week, month, 52-week and lifetime
    /// statistics), one copy per contract, keyed like the market picture store
    /// (CBSEINXMarketPictureInfo.CreateKey). Every method returns 0 on success and -1 on failure.
    /// </summary>
    public class CBSEINXAdditionalInfo
    {
        /// <summary>
        /// A non-generic Hashtable from key string to CTickerPlantBSEINXAdditionalInfo. Reading a
        /// missing key returns null, and the methods below use that as their not-found test. No
        /// locking is done in this class.
        /// </summary>
        private Hashtable m_objBSEINXAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Copies a feed record of additional info into the caller's object.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBSEINXAdditionalInfo f_stInfoFeedBSEINXAdditionalInfo, CTickerPlantBSEINXAdditionalInfo f_objTickerPlantBSEINXAdditionalInfo)
        {
            try
            {
                // Header fields are copied one by one. The MsgVersion byte array is handled
                // separately below because it can be null.
                f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSEINXAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSEINXAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedBSEINXAdditionalInfo.InfoFeedMsgHeader.MsgCode;
                f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBSEINXAdditionalInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSEINXAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSEINXAdditionalInfo.InfoFeedMsgHeader.SegmentId;
                // A struct created in managed code, rather than marshalled from a buffer, leaves
                // MsgVersion null. In that case the target's version bytes keep their previous
                // contents.
                if (f_stInfoFeedBSEINXAdditionalInfo.InfoFeedMsgHeader.MsgVersion != null)
                {
                    // Copies 12 bytes. Both the source and the target must hold at least 12 bytes,
                    // otherwise BlockCopy throws and the catch returns -1.
                    Buffer.BlockCopy(f_stInfoFeedBSEINXAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantBSEINXAdditionalInfo.m_nContractTokenNo = f_stInfoFeedBSEINXAdditionalInfo.ContractTokenNo;
                f_objTickerPlantBSEINXAdditionalInfo.m_nAssetCode = f_stInfoFeedBSEINXAdditionalInfo.AssetCode;
                // Unlike MsgVersion, these three arrays are not null-checked, so a null array
                // throws ArgumentNullException and ends in the catch. The counts 13, 7 and 3 are
                // the SizeConst values of the feed struct.
                Buffer.BlockCopy(f_stInfoFeedBSEINXAdditionalInfo.AssetSymbol, 0, f_objTickerPlantBSEINXAdditionalInfo.m_btAssetSymbol, 0, 13);
                f_objTickerPlantBSEINXAdditionalInfo.m_nFTCode = f_stInfoFeedBSEINXAdditionalInfo.FTCode;
                Buffer.BlockCopy(f_stInfoFeedBSEINXAdditionalInfo.InstrumentName, 0, f_objTickerPlantBSEINXAdditionalInfo.m_btInstrumentName, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedBSEINXAdditionalInfo.OptionType, 0, f_objTickerPlantBSEINXAdditionalInfo.m_btOptionType, 0, 3);
                f_objTickerPlantBSEINXAdditionalInfo.m_nStrikePrice = f_stInfoFeedBSEINXAdditionalInfo.StrikePrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nExpiryDate = f_stInfoFeedBSEINXAdditionalInfo.ExpiryDate;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevLTP = f_stInfoFeedBSEINXAdditionalInfo.PrevLTP;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevOpenPrice = f_stInfoFeedBSEINXAdditionalInfo.PrevOpenPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevHighPrice = f_stInfoFeedBSEINXAdditionalInfo.PrevHighPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevLowPrice = f_stInfoFeedBSEINXAdditionalInfo.PrevLowPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevClosePrice = f_stInfoFeedBSEINXAdditionalInfo.PrevClosePrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevATP = f_stInfoFeedBSEINXAdditionalInfo.PrevATP;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevWAP = f_stInfoFeedBSEINXAdditionalInfo.PrevWAP;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevSettlementPrice = f_stInfoFeedBSEINXAdditionalInfo.PrevSettlementPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevOpenInterest = f_stInfoFeedBSEINXAdditionalInfo.PrevOpenInterest;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevNoOfTrades = f_stInfoFeedBSEINXAdditionalInfo.PrevNoOfTrades;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedBSEINXAdditionalInfo.PrevTotalTradedQty;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedBSEINXAdditionalInfo.PrevTotalTradeValue;
                f_objTickerPlantBSEINXAdditionalInfo.m_nWeekTotalTradedQty = f_stInfoFeedBSEINXAdditionalInfo.WeekTotalTradedQty;
                f_objTickerPlantBSEINXAdditionalInfo.m_nWeekTotalTradeValue = f_stInfoFeedBSEINXAdditionalInfo.WeekTotalTradeValue;
                f_objTickerPlantBSEINXAdditionalInfo.m_nWeekClosePrice = f_stInfoFeedBSEINXAdditionalInfo.WeekClosePrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nWeekHighPrice = f_stInfoFeedBSEINXAdditionalInfo.WeekHighPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nWeekLowPrice = f_stInfoFeedBSEINXAdditionalInfo.WeekLowPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nMonthHighPrice = f_stInfoFeedBSEINXAdditionalInfo.MonthHighPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nMonthLowPrice = f_stInfoFeedBSEINXAdditionalInfo.MonthLowPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedBSEINXAdditionalInfo.Week52HighPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedBSEINXAdditionalInfo.Week52LowPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedBSEINXAdditionalInfo.LifeTimeHighPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedBSEINXAdditionalInfo.LifeTimeLowPrice;
                f_objTickerPlantBSEINXAdditionalInfo.m_nPriceMultiplier = f_stInfoFeedBSEINXAdditionalInfo.PriceMultiplier;
            }
            catch (Exception ex)
            {
                // On -1, the target object keeps every field written before the exception, so it
                // can be left partly updated.
                CErrorLog.WriteLog("BSEINXAdditionalInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed. Exception : " + ex.Message, 8);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Adds the record under its key, or refreshes the stored copy in place.
        /// </summary>
        public short AddOrUpdateBSEINXAdditionalDetail(CTickerPlantBSEINXAdditionalInfo f_objTickerPlantBSEINXAdditionalInfo)
        {
            // Filled by CreateKey. If CreateKey throws, the catch returns before the key is ever
            // used.
            string strKey = "";
            try
            {
                // The key uses the segment and instrument type carried in the record's own header.
                // GetBSEINXAdditionalDetail builds its lookup key with segment 64 and instrument
                // type 1, so a stored record can be read back by that getter only when its header
                // carries those two values.
                CBSEINXMarketPictureInfo.CreateKey(f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantBSEINXAdditionalInfo.m_nContractTokenNo, f_objTickerPlantBSEINXAdditionalInfo.m_nAssetCode, f_objTickerPlantBSEINXAdditionalInfo.m_btAssetSymbol, f_objTickerPlantBSEINXAdditionalInfo.m_nFTCode, f_objTickerPlantBSEINXAdditionalInfo.m_btInstrumentName, f_objTickerPlantBSEINXAdditionalInfo.m_nExpiryDate, f_objTickerPlantBSEINXAdditionalInfo.m_nStrikePrice, f_objTickerPlantBSEINXAdditionalInfo.m_btOptionType, ref strKey);
                // Casting a null result yields null, so a key with no entry is not an error at
                // this point.
                CTickerPlantBSEINXAdditionalInfo objStored = (CTickerPlantBSEINXAdditionalInfo)m_objBSEINXAdditionalInfoHashtable[strKey];
                if (null == objStored)
                {
                    objStored = new CTickerPlantBSEINXAdditionalInfo();
                    // The key was just found absent, so this indexer assignment adds a new entry
                    // rather than replacing one.
                    m_objBSEINXAdditionalInfoHashtable[strKey] = objStored;
                }
                // The same stored object is reused for every later update of this contract. The
                // table entry therefore keeps its identity, and only its contents change.
                objStored.CopyFrom(f_objTickerPlantBSEINXAdditionalInfo);
                // PriceMultiplier is assigned explicitly after CopyFrom, so the stored value
                // matches the incoming one whatever CopyFrom covers.
                objStored.m_nPriceMultiplier = f_objTickerPlantBSEINXAdditionalInfo.m_nPriceMultiplier;
            }
            catch (Exception ex)
            {
                // If CopyFrom throws right after a new entry was added, that entry stays in the
                // table with whatever contents it had reached when the exception was raised.
                CErrorLog.WriteLog("BSEINXAdditionalInfo.cs", "AddOrUpdateBSEINXAdditionalDetail()", "AddOrUpdateBSEINXAdditionalDetail() Failed. Exception : " + ex.Message, 8);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Copies the stored record of the contract into the caller's object; -1 when none is
        /// stored. Lookups use the BSEINX segment and index instrument type, as the market picture
        /// store does.
        /// </summary>
        public short GetBSEINXAdditionalDetail(int f_nContractTokenNo, int f_nAssetCode, byte[] f_btAssetSymbol, int f_nFTCode, byte[] f_btInstrumentName, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantBSEINXAdditionalInfo f_objTickerPlantBSEINXAdditionalInfo)
        {
            string strKey = "";
            // Segment and instrument type are fixed to BSEINX_BROKER_SEG (64) and
            // BSEINX_INSTRUMENT_INDEX (1) instead of being passed in. This method has no try
            // block, so an exception from CreateKey or CopyFrom reaches the caller instead of
            // becoming -1.
            CBSEINXMarketPictureInfo.CreateKey((int)BrokerSegment.BSEINX_BROKER_SEG, (int)InstrumentTypes.BSEINX_INSTRUMENT_INDEX, f_nContractTokenNo, f_nAssetCode, f_btAssetSymbol, f_nFTCode, f_btInstrumentName, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey);
            CTickerPlantBSEINXAdditionalInfo objStored = (CTickerPlantBSEINXAdditionalInfo)m_objBSEINXAdditionalInfoHashtable[strKey];
            if (null == objStored)
            {
                // The caller's object is left untouched when nothing is stored under the key.
                return -1;
            }
            // The ref parameter is written into, not replaced, so the caller must pass a non-null
            // instance. A null one throws NullReferenceException here.
            f_objTickerPlantBSEINXAdditionalInfo.CopyFrom(objStored);
            // Set explicitly, as in the add path, so the multiplier the caller receives is the
            // stored one.
            f_objTickerPlantBSEINXAdditionalInfo.m_nPriceMultiplier = objStored.m_nPriceMultiplier;
            return 0;
        }

        /// <summary>
        /// Removes the stored record of the contract; -1 when none is stored.
        /// </summary>
        public short DeleteBSEINXAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nContractTokenNo, int f_nAssetCode, byte[] f_btAssetSymbol, int f_nFTCode, byte[] f_btInstrumentName, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            string strKey = "";
            // Unlike the getter, delete takes segment and instrument type from the caller, so it
            // must be given the same header values the record was stored with.
            CBSEINXMarketPictureInfo.CreateKey(f_nSegmentId, f_nInstrumentType, f_nContractTokenNo, f_nAssetCode, f_btAssetSymbol, f_nFTCode, f_btInstrumentName, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey);
            // Hashtable.Remove does nothing on a missing key, so this test exists only to report
            // -1 in that case.
            if (!m_objBSEINXAdditionalInfoHashtable.ContainsKey(strKey))
            {
                return -1;
            }
            // Removes the table's only reference to the entry. Objects filled earlier through the
            // getter are separate instances and keep their data.
            m_objBSEINXAdditionalInfoHashtable.Remove(strKey);
            return 0;
        }
    }
}
