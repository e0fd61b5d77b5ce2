/*
 * Keeps one additional-information record per BSE commodity contract in a hashtable, keyed by a
 * pipe-joined string that CreateKey builds from the contract fields. The first AddOrUpdate
 * overload stores a full record or replaces the one already there. The market-picture overload
 * only widens the 52-week and lifetime high/low prices of a record already stored, so a record
 * must be added before picture updates can change it. Get and Delete rebuild the same key from
 * loose contract fields. CopyFrom and ConvertStructToClassInfo fill a record from a feed structure
 * before it is stored.
 */
using System;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_BSECOM
{
    public class BSECOMAdditionalInfo
    {
        /// <summary>
        /// Maps each key string from CreateKey to its record. Nothing here bounds or clears the
        /// table, so an entry stays until DeleteBSECOMAdditionalInfo removes it.
        /// </summary>
        Hashtable m_objBSECOMAdditionalInfoHashtable = new Hashtable();
        /// <summary>
        /// Stores the given record under its contract key, replacing any record already there, and
        /// returns 0. It returns -1 only if CreateKey reports -1. The key's segment and instrument
        /// type are always the BSECOM segment and the equity type, never values taken from the
        /// record.
        /// </summary>
        public short AddOrUpdateBSECOMAdditionalDetail(CTickerPlantBSECOMAdditionalInfo f_objTickerPlantBSECOMAdditionalInfo)
        {
            string l_strBSECOMAdditionalDetailInfoKey = "";

            if (-1 == CreateKey((int)ETickerPlantSegmentId.BSECOM_SEGMENTID, (int)ENUM_TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_EQUITY,
                                    f_objTickerPlantBSECOMAdditionalInfo.m_nFTCode, f_objTickerPlantBSECOMAdditionalInfo.m_nScripCode,
                                    f_objTickerPlantBSECOMAdditionalInfo.m_btInstrument, f_objTickerPlantBSECOMAdditionalInfo.m_btSymbol,
                                    f_objTickerPlantBSECOMAdditionalInfo.m_nExpiryDate, f_objTickerPlantBSECOMAdditionalInfo.m_nStrikePrice,
                                    f_objTickerPlantBSECOMAdditionalInfo.m_btOptionType, ref l_strBSECOMAdditionalDetailInfoKey))
            {

                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "DeleteBSECOMMarketPictureDetail()", "CreateKey() Failed.", (short)e_ErrorCodes.TICKER_PLANT_COMMON_GET_KEY_ERROR);
                return -1;
            }

            // Hashtable.Add throws ArgumentException for a key already present, so an existing key
            // is overwritten through the indexer instead.
            if (1 == IsKeyExist(l_strBSECOMAdditionalDetailInfoKey))
            {
                m_objBSECOMAdditionalInfoHashtable[l_strBSECOMAdditionalDetailInfoKey] = f_objTickerPlantBSECOMAdditionalInfo;
            }
            else
            {
                m_objBSECOMAdditionalInfoHashtable.Add(l_strBSECOMAdditionalDetailInfoKey, f_objTickerPlantBSECOMAdditionalInfo);
            }

            return 0;
        }

        /// <summary>
        /// Applies a market-picture tick to a record that is already stored. A positive day high
        /// raises the stored 52-week and lifetime highs when it exceeds them, and a positive day
        /// low lowers the stored lows when it is below them. Returns -1 without adding anything
        /// when no record exists for the key, and 0 otherwise.
        /// </summary>
        public short AddOrUpdateBSECOMAdditionalDetail(tagInfoFeedBSECOMMarketPictureDetail f_stInfoFeedBSECOMMarketPictureInfo)
        {
            string l_strBSECOMAdditionalDetailInfoKey = "";
            CTickerPlantBSECOMAdditionalInfo l_objTickerPlantBSECOMAdditionalInfo;
            if (-1 == CreateKey((int)ETickerPlantSegmentId.BSECOM_SEGMENTID, (int)ENUM_TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_EQUITY,
                                    f_stInfoFeedBSECOMMarketPictureInfo.FTCode, f_stInfoFeedBSECOMMarketPictureInfo.ScripCode,
                                    f_stInfoFeedBSECOMMarketPictureInfo.InstrumentType, f_stInfoFeedBSECOMMarketPictureInfo.Symbol,
                                    f_stInfoFeedBSECOMMarketPictureInfo.ExpiryDate, f_stInfoFeedBSECOMMarketPictureInfo.StrikePrice,
                                    f_stInfoFeedBSECOMMarketPictureInfo.OptionType, ref l_strBSECOMAdditionalDetailInfoKey))
            {

                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "AddOrUpdateBSECOMAdditionalDetail()", "CreateKey() Failed.", (short)e_ErrorCodes.TICKER_PLANT_COMMON_GET_KEY_ERROR);
                return -1;
            }

            if (1 == IsKeyExist(l_strBSECOMAdditionalDetailInfoKey))
            {
                l_objTickerPlantBSECOMAdditionalInfo = (CTickerPlantBSECOMAdditionalInfo)m_objBSECOMAdditionalInfoHashtable[l_strBSECOMAdditionalDetailInfoKey];

                // A zero or negative rate in the feed counts as no value and leaves the stored
                // prices unchanged.
                if (f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.HighRate > 0)
                {
                    // A stored high of 0 is never replaced, so only limits already loaded from an
                    // additional-info record move. Example: stored 52-week high 1500 with feed
                    // high 1620 gives 1620; stored 1500 with feed high 1480 keeps 1500; stored 0
                    // stays 0.
                    if (l_objTickerPlantBSECOMAdditionalInfo.m_nWeek52HighPrice != 0 && l_objTickerPlantBSECOMAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.HighRate)
                    {
                        l_objTickerPlantBSECOMAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.HighRate;
                    }
                    if (l_objTickerPlantBSECOMAdditionalInfo.m_nLifeTimeHighPrice != 0 && l_objTickerPlantBSECOMAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.HighRate)
                    {
                        l_objTickerPlantBSECOMAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.HighRate;
                    }
                }
                if (f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.LowRate > 0)
                {
                    // Mirrors the high rule: the stored low drops only when it is nonzero and
                    // above the feed low. Example: stored 900 with feed low 870 gives 870, while a
                    // stored 0 stays 0.
                    if (l_objTickerPlantBSECOMAdditionalInfo.m_nWeek52LowPrice != 0 && l_objTickerPlantBSECOMAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.LowRate)
                    {
                        l_objTickerPlantBSECOMAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.LowRate;
                    }
                    if (l_objTickerPlantBSECOMAdditionalInfo.m_nLifeTimeLowPrice != 0 && l_objTickerPlantBSECOMAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.LowRate)
                    {
                        l_objTickerPlantBSECOMAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.LowRate;
                    }
                }

                // Only the four high/low fields change here; every other field of the stored
                // record keeps its value.
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Looks up the record for the given contract fields, assigns it to the ref argument and
        /// returns 0. When no record is stored it returns -1 and leaves the ref argument as the
        /// caller passed it. The f_nSegmentId and f_nInstrumentType arguments do not take part,
        /// since the key always uses the BSECOM segment and equity type. The other fields must
        /// match those used when the record was added.
        /// </summary>
        public short GetBSECOMAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nScripCode, byte[] f_btInstrument,
                                                byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType,
                                                ref CTickerPlantBSECOMAdditionalInfo f_objTickerPlantBSECOMAdditional)
        {
            string l_strBSECOMAdditionalDetailInfoKey = "";

            if (-1 == CreateKey((int)ETickerPlantSegmentId.BSECOM_SEGMENTID, (int)ENUM_TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_EQUITY,
                                    f_nFTCode, f_nScripCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btoptionType,
                                    ref l_strBSECOMAdditionalDetailInfoKey))
            {

                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "GetBSECOMAdditionalDetail()", "CreateKey() Failed.", (short)e_ErrorCodes.TICKER_PLANT_COMMON_GET_KEY_ERROR);
                return -1;
            }

            if (1 == IsKeyExist(l_strBSECOMAdditionalDetailInfoKey))
            {
                f_objTickerPlantBSECOMAdditional = (CTickerPlantBSECOMAdditionalInfo)m_objBSECOMAdditionalInfoHashtable[l_strBSECOMAdditionalDetailInfoKey];
            }
            else
            {
                return -1;
            }
            return 0;

        }

        /// <summary>
        /// Builds the lookup key by joining nine parts with '|': segment id, instrument type, FT
        /// code, scrip code, then instrument name, symbol, expiry date, strike price and option
        /// type. Each byte array becomes text through CCommonFunctions.RemoveTrailingNullChar. For
        /// example, FT code 7, scrip code 500, expiry 0 and strike 0 give
        /// '&lt;segment&gt;|&lt;type&gt;|7|500|&lt;instrument&gt;|&lt;symbol&gt;|0|0|&lt;option&gt;'.
        /// Stored and looked-up keys match only if both come from this method.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nScripCode,
                                     byte[] f_btInstrumentName, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice,
                                     byte[] f_btOptionType, ref string l_strBSECOMMarketPictureDetailKey)
        {
            l_strBSECOMMarketPictureDetailKey = (f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' +
                                                f_nFTCode.ToString() + '|' + f_nScripCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName) + '|' +
                                                CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType));
            return 0;
        }

        /// <summary>
        /// Returns 1 when the table holds the key and 0 otherwise; callers compare against these
        /// numbers rather than a bool.
        /// </summary>
        private short IsKeyExist(string f_strBSECOMMarketPictureKey)
        {
            if (false == m_objBSECOMAdditionalInfoHashtable.ContainsKey(f_strBSECOMMarketPictureKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Removes the record for the given contract fields and returns 0, or returns -1 when no
        /// record is stored under the key. As in GetBSECOMAdditionalDetail, the segment and
        /// instrument-type arguments do not take part in the key.
        /// </summary>
        public short DeleteBSECOMAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nScripCode, byte[] f_btInstrument,
                                                byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            string l_strBSECOMAdditionalDetailInfoKey = "";
            CTickerPlantBSECOMAdditionalInfo l_objTickerPlantBSECOMAdditional = new CTickerPlantBSECOMAdditionalInfo();

            if (-1 == CreateKey((int)ETickerPlantSegmentId.BSECOM_SEGMENTID, (int)ENUM_TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_EQUITY,
                                    f_nFTCode, f_nScripCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType,
                                    ref l_strBSECOMAdditionalDetailInfoKey))
            {

                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "DeleteBSECOMAdditionalInfo()", "CreateKey() Failed.", (short)e_ErrorCodes.TICKER_PLANT_COMMON_GET_KEY_ERROR);
                return -1;
            }

            if (1 == IsKeyExist(l_strBSECOMAdditionalDetailInfoKey))
            {
                l_objTickerPlantBSECOMAdditional = (CTickerPlantBSECOMAdditionalInfo)m_objBSECOMAdditionalInfoHashtable[l_strBSECOMAdditionalDetailInfoKey];
                // A key whose stored value is null stays in the table, and the method still
                // returns 0.
                if (null != l_objTickerPlantBSECOMAdditional)
                {
                    m_objBSECOMAdditionalInfoHashtable.Remove(l_strBSECOMAdditionalDetailInfoKey);
                }

            }
            else
            {
                return -1;
            }

            return 0;


        }

        /// <summary>
        /// Copies the feed record's header fields, including message code and length, and its
        /// contract and price fields into an existing record. Buffer.BlockCopy copies fixed counts
        /// of 12, 7, 3 and 13 bytes, and throws unless both source and destination arrays exist and
        /// are at least that long.
        /// </summary>
        public void CopyFrom(tagInfoFeedBSECOMAdditionalInfo f_objTickerPlantBSECOMAdditionalInfo, CTickerPlantBSECOMAdditionalInfo f_objTickerPlantBSECOMAdditional)
        {
            f_objTickerPlantBSECOMAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSECOMAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBSECOMAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSECOMAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBSECOMAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSECOMAdditionalInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantBSECOMAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSECOMAdditionalInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBSECOMAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSECOMAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBSECOMAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSECOMAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_objTickerPlantBSECOMAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSECOMAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The record carries the scrip code as its asset token, as in ConvertStructToClassInfo,
            // and the key is built from the scrip code.
            f_objTickerPlantBSECOMAdditional.m_nExpiryDate = f_objTickerPlantBSECOMAdditionalInfo.ExpiryDate;
            f_objTickerPlantBSECOMAdditional.m_nFTCode = f_objTickerPlantBSECOMAdditionalInfo.FTCode;
            f_objTickerPlantBSECOMAdditional.m_nScripCode = f_objTickerPlantBSECOMAdditionalInfo.AssetToken;
            f_objTickerPlantBSECOMAdditional.m_nAssetToken = f_objTickerPlantBSECOMAdditionalInfo.AssetToken;
            f_objTickerPlantBSECOMAdditional.m_nMarketType = f_objTickerPlantBSECOMAdditionalInfo.MarketType;
            f_objTickerPlantBSECOMAdditional.m_nStrikePrice = f_objTickerPlantBSECOMAdditionalInfo.StrikePrice;
            // Instrument, option type and symbol are copied as raw bytes with their padding;
            // CreateKey later turns them into text through RemoveTrailingNullChar when the record
            // is keyed.
            Buffer.BlockCopy(f_objTickerPlantBSECOMAdditionalInfo.Instrument, 0, f_objTickerPlantBSECOMAdditional.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantBSECOMAdditionalInfo.OptionType, 0, f_objTickerPlantBSECOMAdditional.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBSECOMAdditionalInfo.Symbol, 0, f_objTickerPlantBSECOMAdditional.m_btSymbol, 0, 13);

            // Previous-session, weekly, monthly, 52-week and lifetime values come from the feed
            // unchanged. The 52-week and lifetime limits set here are the ones the market-picture
            // overload of AddOrUpdateBSECOMAdditionalDetail later widens.
            f_objTickerPlantBSECOMAdditional.m_nPrevLTP = f_objTickerPlantBSECOMAdditionalInfo.PrevLTP;
            f_objTickerPlantBSECOMAdditional.m_nPrevOpenPrice = f_objTickerPlantBSECOMAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantBSECOMAdditional.m_nPrevHighPrice = f_objTickerPlantBSECOMAdditionalInfo.PrevHighPrice;
            f_objTickerPlantBSECOMAdditional.m_nPrevLowPrice = f_objTickerPlantBSECOMAdditionalInfo.PrevLowPrice;
            f_objTickerPlantBSECOMAdditional.m_nPrevClosePrice = f_objTickerPlantBSECOMAdditionalInfo.PrevClosePrice;
            f_objTickerPlantBSECOMAdditional.m_nPrevATP = f_objTickerPlantBSECOMAdditionalInfo.PrevATP;
            f_objTickerPlantBSECOMAdditional.m_nPrevWAP = f_objTickerPlantBSECOMAdditionalInfo.PrevWAP;
            f_objTickerPlantBSECOMAdditional.m_nPrevSettlementPrice = f_objTickerPlantBSECOMAdditionalInfo.PrevSettlementPrice;
            f_objTickerPlantBSECOMAdditional.m_nPrevOpenInterest = f_objTickerPlantBSECOMAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantBSECOMAdditional.m_nPrevNoOfTrades = f_objTickerPlantBSECOMAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantBSECOMAdditional.m_nPrevTotalTradedQty = f_objTickerPlantBSECOMAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantBSECOMAdditional.m_nPrevTotalTradeValue = f_objTickerPlantBSECOMAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantBSECOMAdditional.m_nWeekTotalTradedQty = f_objTickerPlantBSECOMAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantBSECOMAdditional.m_nWeekTotalTradeValue = f_objTickerPlantBSECOMAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantBSECOMAdditional.m_nWeekClosePrice = f_objTickerPlantBSECOMAdditionalInfo.WeekClosePrice;
            f_objTickerPlantBSECOMAdditional.m_nWeekHighPrice = f_objTickerPlantBSECOMAdditionalInfo.WeekHighPrice;
            f_objTickerPlantBSECOMAdditional.m_nWeekLowPrice = f_objTickerPlantBSECOMAdditionalInfo.WeekLowPrice;
            f_objTickerPlantBSECOMAdditional.m_nMonthHighPrice = f_objTickerPlantBSECOMAdditionalInfo.MonthHighPrice;
            f_objTickerPlantBSECOMAdditional.m_nMonthLowPrice = f_objTickerPlantBSECOMAdditionalInfo.MonthLowPrice;
            f_objTickerPlantBSECOMAdditional.m_nWeek52HighPrice = f_objTickerPlantBSECOMAdditionalInfo.Week52HighPrice;
            f_objTickerPlantBSECOMAdditional.m_nWeek52LowPrice = f_objTickerPlantBSECOMAdditionalInfo.Week52LowPrice;
            f_objTickerPlantBSECOMAdditional.m_nLifeTimeHighPrice = f_objTickerPlantBSECOMAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantBSECOMAdditional.m_nLifeTimeLowPrice = f_objTickerPlantBSECOMAdditionalInfo.LifeTimeLowPrice;
        }

        /// <summary>
        /// Fills an existing object from a feed record, like CopyFrom, taking the scrip code from
        /// the asset token, so the record can later be keyed by that token. Unlike CopyFrom, it
        /// sets a fixed message code instead of the feed's, and does not copy the message length.
        /// It always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBSECOMAdditionalInfo f_stInfoFeedBSEFAOFAOAdditionalInfo, CTickerPlantBSECOMAdditionalInfo f_objTickerPlantBSECOMFAOAdditional)
        {
            f_objTickerPlantBSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantBSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90048;
            f_objTickerPlantBSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies 12 bytes of version, so both version arrays must already be allocated with at
            // least that length.
            Buffer.BlockCopy(f_stInfoFeedBSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0,
                 f_objTickerPlantBSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                 12);


            f_objTickerPlantBSECOMFAOAdditional.m_nFTCode = f_stInfoFeedBSEFAOFAOAdditionalInfo.FTCode;
            f_objTickerPlantBSECOMFAOAdditional.m_nScripCode = f_stInfoFeedBSEFAOFAOAdditionalInfo.AssetToken;
            f_objTickerPlantBSECOMFAOAdditional.m_nAssetToken = f_stInfoFeedBSEFAOFAOAdditionalInfo.AssetToken;
            f_objTickerPlantBSECOMFAOAdditional.m_nExpiryDate = f_stInfoFeedBSEFAOFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantBSECOMFAOAdditional.m_nStrikePrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.StrikePrice;


            // Fixed counts of 3, 13 and 7 bytes; destination arrays must already be allocated to
            // at least these sizes, or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedBSEFAOFAOAdditionalInfo.OptionType, 0, f_objTickerPlantBSECOMFAOAdditional.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBSEFAOFAOAdditionalInfo.Symbol, 0, f_objTickerPlantBSECOMFAOAdditional.m_btSymbol, 0, 13);
            Buffer.BlockCopy(f_stInfoFeedBSEFAOFAOAdditionalInfo.Instrument, 0, f_objTickerPlantBSECOMFAOAdditional.m_btInstrument, 0, 7);


            // These limits are the baseline that the market-picture overload of
            // AddOrUpdateBSECOMAdditionalDetail raises or lowers. A zero copied here keeps that
            // limit at 0, because that overload skips zero values.
            f_objTickerPlantBSECOMFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.Week52HighPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.Week52LowPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.LifeTimeLowPrice;

            f_objTickerPlantBSECOMFAOAdditional.m_nPrevOpenInterest = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevHighPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevLowPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevLowPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevOpenPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevClosePrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevClosePrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevTotalTradedQty = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevTotalTradeValue = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevATP = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevATP;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevLTP = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevLTP;

            f_objTickerPlantBSECOMFAOAdditional.m_nPrevTotalTradedQty = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevTotalTradeValue = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevTotalTradeValue;

            f_objTickerPlantBSECOMFAOAdditional.m_nWeekHighPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.WeekHighPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nWeekLowPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.WeekLowPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nWeekClosePrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.WeekClosePrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nWeekTotalTradedQty = f_stInfoFeedBSEFAOFAOAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantBSECOMFAOAdditional.m_nWeekTotalTradeValue = f_stInfoFeedBSEFAOFAOAdditionalInfo.WeekTotalTradeValue;

            f_objTickerPlantBSECOMFAOAdditional.m_nPrevWAP = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevWAP;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevSettlementPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevSettlementPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nPrevNoOfTrades = f_stInfoFeedBSEFAOFAOAdditionalInfo.PrevNoOfTrades;


            f_objTickerPlantBSECOMFAOAdditional.m_nMonthHighPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.MonthHighPrice;
            f_objTickerPlantBSECOMFAOAdditional.m_nMonthLowPrice = f_stInfoFeedBSEFAOFAOAdditionalInfo.MonthLowPrice;
            // Returns 0 on every path; a problem can surface only as an exception from
            // Buffer.BlockCopy.
            return 0;
        }

    }
}
