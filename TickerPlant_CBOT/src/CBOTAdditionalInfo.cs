/*
 * Keeps an in-memory table of CBOT additional price records, one per instrument, keyed by a string
 * built from segment id, instrument type, FTCode and exchange symbol. ConvertStructToClassInfo
 * turns a feed struct into a CTickerPlantCBOTAdditional, and the object overload of
 * AddOrUpdateCBOTAdditionalDetail then stores it. Later touchlines go through the struct overload,
 * which only adjusts the 52-week and lifetime highs and lows of an entry already in the table.
 * Every lookup, update and delete rebuilds the key through CreateKey, so callers must pass the
 * same four identifying values for one instrument. Methods return 0 for success and -1 for
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;



namespace TickerPlant_CBOT
{
    class CBOTAdditionalInfo
    {
        #region Variable Declarartion
        /// <summary>
        /// Maps each key string from CreateKey to its CTickerPlantCBOTAdditional; CleanUp empties
        /// it and GetDetailHashCount reports its size.
        /// </summary>
        Hashtable m_objCBOTAdditionalInfoHashtable = new Hashtable();


        #endregion
        #region Public Function
        /// <summary>
        /// Inserts the object under its key or replaces whatever was stored there, so a second
        /// record for the same instrument overwrites the first completely, including any highs and
        /// lows the touchline overload had moved.
        /// </summary>
        public short AddOrUpdateCBOTAdditionalDetail(CTickerPlantCBOTAdditional f_objTickerPlantCBOTAdditional)
        {
            #region Variable Declaration
            string l_strCBOTAdditionalKey = "";
            #endregion

            // The key comes from the object's own header and fields, so m_nSegmentId,
            // m_nInstrumentType, m_nFTCode and m_btExchangeSymbol must be set before the call, for
            // example by ConvertStructToClassInfo.
            if (-1 == CreateKey(f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantCBOTAdditional.m_nFTCode, f_objTickerPlantCBOTAdditional.m_btExchangeSymbol, ref l_strCBOTAdditionalKey))
            {
                CErrorLog.WriteLog("CBOTAdditionalInfo.cs", "     AddOrUpdateCBOTAdditionalDetail()", " CreateKey() Failed.", (short)ErrorLevel.High); //0x00000021
                return -1;
            }
            // Hashtable.Add throws ArgumentException on a duplicate key, so an existing key is
            // replaced through the indexer instead.
            if (1 == IsKeyExist(l_strCBOTAdditionalKey))
            {
                m_objCBOTAdditionalInfoHashtable[l_strCBOTAdditionalKey] = f_objTickerPlantCBOTAdditional;
            }
            else
            {
                m_objCBOTAdditionalInfoHashtable.Add(l_strCBOTAdditionalKey, f_objTickerPlantCBOTAdditional);
            }
            return 0;
        }

        /// <summary>
        /// Raises or lowers the stored 52-week and lifetime high/low of an existing entry from a touchline
        /// </summary>
        public short AddOrUpdateCBOTAdditionalDetail(tagInfoFeedCBOTTouchline f_stInfoFeedCBOTTouchline)
        {
            #region Variable Declaration
            string l_strCBOTAdditionalKey = "";
            #endregion

            // Touchline keys use the same four parts as stored records, so a touchline only finds
            // the entry whose segment, instrument type, FTCode and exchange symbol all match.
            if (-1 == CreateKey(f_stInfoFeedCBOTTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedCBOTTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedCBOTTouchline.FTCode, f_stInfoFeedCBOTTouchline.ExchangeSymbol, ref l_strCBOTAdditionalKey))
            {
                CErrorLog.WriteLog("CBOTAdditionalInfo.cs", "     AddOrUpdateCBOTAdditionalDetail()", " CreateKey() Failed.", (short)ErrorLevel.High); //0x00000021
                return -1;
            }
            if (1 == IsKeyExist(l_strCBOTAdditionalKey))
            {
                // The fields below are changed on the object fetched from the table; nothing is
                // stored back into the table afterwards.
                CTickerPlantCBOTAdditional l_objTickerPlantCBOTAdditional = (CTickerPlantCBOTAdditional)m_objCBOTAdditionalInfoHashtable[l_strCBOTAdditionalKey];

                // A HighRate of 0 or less is ignored, so a touchline without a high cannot pull
                // any stored high down to zero.
                if (f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.HighRate > 0)
                {
                    // A stored high of 0 stays 0; only a high that is already set is raised.
                    // Example: stored 1500 with HighRate 1520 becomes 1520, while HighRate 1480
                    // leaves 1500.
                    if (l_objTickerPlantCBOTAdditional.m_nWeek52HighPrice != 0)
                    {
                        if (l_objTickerPlantCBOTAdditional.m_nWeek52HighPrice < f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.HighRate)
                        {
                            l_objTickerPlantCBOTAdditional.m_nWeek52HighPrice = f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.HighRate;
                        }
                    }

                    if (l_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice != 0)
                    {
                        if (l_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice < f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.HighRate)
                        {
                            l_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice = f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.HighRate;
                        }
                    }
                }

                // Lows move only downward, and only when the touchline LowRate is positive and the
                // stored low is nonzero. Example: a stored 52-week low of 1200 with LowRate 1190
                // becomes 1190, while LowRate 1210 leaves it at 1200.
                if (f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.LowRate > 0)
                {
                    if (l_objTickerPlantCBOTAdditional.m_nWeek52LowPrice != 0)
                    {
                        if (l_objTickerPlantCBOTAdditional.m_nWeek52LowPrice > f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.LowRate)
                        {
                            l_objTickerPlantCBOTAdditional.m_nWeek52LowPrice = f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.LowRate;
                        }
                    }

                    if (l_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice != 0)
                    {
                        if (l_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice > f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.LowRate)
                        {
                            l_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice = f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.LowRate;
                        }
                    }
                }
                return 0;
            }
            // An unknown instrument returns -1 without logging and without adding an entry; the
            // object overload must have stored the record first.
            return -1;
        }

        /// <summary>
        /// Removes the entry for the given identifiers and returns -1 when no such key exists.
        /// </summary>
        public short DeleteCBOTAdditionalInfo(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            #region Variable Declaration
            string l_strCBOTAdditionalKey = "";
            CTickerPlantCBOTAdditional l_objTickerPlantCBOTAdditional = new CTickerPlantCBOTAdditional();
            #endregion

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref l_strCBOTAdditionalKey))
            {
                CErrorLog.WriteLog("CBOTAdditionalInfo.cs", " DeleteCBOTAdditionalInfo()", " CreateKey() Failed.", (short)ErrorLevel.High); //0x00000021
                return -1;
            }
            if (1 == IsKeyExist(l_strCBOTAdditionalKey))
            {
                l_objTickerPlantCBOTAdditional = (CTickerPlantCBOTAdditional)m_objCBOTAdditionalInfoHashtable[l_strCBOTAdditionalKey];
                // If the key maps to a null value, the entry stays in the table and the method
                // still returns 0.
                if (null != l_objTickerPlantCBOTAdditional)
                {
                    m_objCBOTAdditionalInfoHashtable.Remove(l_strCBOTAdditionalKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Joins the parts with '|' and no padding. For example, segment 5, instrument type 2,
        /// FTCode 101 and a symbol that RemoveTrailingNullChar turns into "ABC" give "5|2|101|ABC".
        /// Being static, it can be called without an instance, and it returns 0 whenever it
        /// completes.
        /// </summary>
        public static short CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strCBOTAdditionalKey)
        {
            f_strCBOTAdditionalKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the table holds the key and 0 otherwise, matching the 1 == checks in the
        /// callers.
        /// </summary>
        private short IsKeyExist(string qstrBSEEQAdditionalKey)
        {
            if (false == m_objCBOTAdditionalInfoHashtable.ContainsKey(qstrBSEEQAdditionalKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Drops every entry; afterwards the touchline overload returns -1 for all instruments
        /// until records are added again.
        /// </summary>
        public short CleanUp()
        {
            m_objCBOTAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// On success the ref argument is set to the object stored in the table; on a miss it keeps
        /// whatever the caller passed in and -1 is returned.
        /// </summary>
        public short GetCBOTAdditionalDetail(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantCBOTAdditional f_objTickerPlantCBOTAddditional)
        {
            #region Variable Declaration

            string l_strCBOTAdditionalKey = "";
            #endregion

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref l_strCBOTAdditionalKey))
            {
                CErrorLog.WriteLog("CBOTAdditionalInfo.cs", " GetCBOTAdditionalDetail()", " CreateKey() Failed.", (short)ErrorLevel.High); //0x00000021
                return -1;
            }
            if (1 == IsKeyExist(l_strCBOTAdditionalKey))
            {
                f_objTickerPlantCBOTAddditional = (CTickerPlantCBOTAdditional)m_objCBOTAdditionalInfoHashtable[l_strCBOTAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }



        #endregion
        public int GetDetailHashCount()
        {
            return m_objCBOTAdditionalInfoHashtable.Count;
        }

        /// <summary>
        /// Fills the caller's existing object in place from a feed struct: the header fields, the
        /// Prev and Week figures, strike data and three byte arrays. The caller then stores the
        /// object with AddOrUpdateCBOTAdditionalDetail.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedCBOTAdditionalInfo f_stInfoFeedCBOTAdditionlInfo, CTickerPlantCBOTAdditional f_objTickerPlantCBOTAdditional)
        {
            f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)f_stInfoFeedCBOTAdditionlInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)f_stInfoFeedCBOTAdditionlInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = (Int16)f_stInfoFeedCBOTAdditionlInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to a fixed value here instead of being copied from the feed
            // header.
            f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90026;
            f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = (Int32)f_stInfoFeedCBOTAdditionlInfo.InfoFeedMsgHeader.MsgTimeStamp;

            // Buffer.BlockCopy needs both arrays to exist and to hold at least 12 bytes, or it
            // throws; the same holds for the 21-, 21- and 3-byte copies below.
            Buffer.BlockCopy(f_stInfoFeedCBOTAdditionlInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = (Int32)f_stInfoFeedCBOTAdditionlInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCBOTAdditional.m_nContractExpiry = (Int32)f_stInfoFeedCBOTAdditionlInfo.ContractExpiry;
            f_objTickerPlantCBOTAdditional.m_nFTCode = f_stInfoFeedCBOTAdditionlInfo.FTCode;
            f_objTickerPlantCBOTAdditional.m_nPrevATP = (Int32)f_stInfoFeedCBOTAdditionlInfo.PrevATP;
            f_objTickerPlantCBOTAdditional.m_nPrevClosePrice = (Int32)f_stInfoFeedCBOTAdditionlInfo.PrevClosePrice;
            f_objTickerPlantCBOTAdditional.m_nPreviousHighRate = (Int32)f_stInfoFeedCBOTAdditionlInfo.PreviousHighRate;
            f_objTickerPlantCBOTAdditional.m_nPreviousLowRate = (Int32)f_stInfoFeedCBOTAdditionlInfo.PreviousLowRate;
            f_objTickerPlantCBOTAdditional.m_nPreviousOpenRate = (Int32)f_stInfoFeedCBOTAdditionlInfo.PreviousOpenRate;
            f_objTickerPlantCBOTAdditional.m_nPrevLTP = (Int32)f_stInfoFeedCBOTAdditionlInfo.PrevLTP;
            f_objTickerPlantCBOTAdditional.m_nPrevNoOfTrades = (Int32)f_stInfoFeedCBOTAdditionlInfo.PrevNoOfTrades;
            f_objTickerPlantCBOTAdditional.m_nPrevOpenInterest = (Int32)f_stInfoFeedCBOTAdditionlInfo.PrevOpenInterest;
            f_objTickerPlantCBOTAdditional.m_nPrevSettlementPrice = (Int32)f_stInfoFeedCBOTAdditionlInfo.PrevSettlementPrice;
            f_objTickerPlantCBOTAdditional.m_nPrevTotalTradeValue = (Int32)f_stInfoFeedCBOTAdditionlInfo.PrevTotalTradeValue;
            f_objTickerPlantCBOTAdditional.m_nPrevTotalVolumeTraded = (Int32)f_stInfoFeedCBOTAdditionlInfo.PrevTotalVolumeTraded;

            f_objTickerPlantCBOTAdditional.m_nPrevWAP = (Int32)f_stInfoFeedCBOTAdditionlInfo.PrevWAP;
            f_objTickerPlantCBOTAdditional.m_nPriceMultiplier = (Int16)f_stInfoFeedCBOTAdditionlInfo.PriceMultiplier;
            f_objTickerPlantCBOTAdditional.m_nStrikePrice = (Int32)f_stInfoFeedCBOTAdditionlInfo.StrikePrice;
            f_objTickerPlantCBOTAdditional.m_nStrikePriceMultiplier = (Int16)f_stInfoFeedCBOTAdditionlInfo.StrikePriceMultiplier;
            f_objTickerPlantCBOTAdditional.m_nWeekClosePrice = (Int32)f_stInfoFeedCBOTAdditionlInfo.WeekClosePrice;
            f_objTickerPlantCBOTAdditional.m_nWeekHighPrice = (Int32)f_stInfoFeedCBOTAdditionlInfo.WeekHighPrice;
            f_objTickerPlantCBOTAdditional.m_nWeekLowPrice = (Int32)f_stInfoFeedCBOTAdditionlInfo.WeekLowPrice;
            f_objTickerPlantCBOTAdditional.m_nWeekTotalTradedQty = (Int32)f_stInfoFeedCBOTAdditionlInfo.WeekTotalTradedQty;
            f_objTickerPlantCBOTAdditional.m_nWeekTotalTradeValue = (Int32)f_stInfoFeedCBOTAdditionlInfo.WeekTotalTradeValue;

            // The 52-week, lifetime and month highs and lows are not filled from the struct here;
            // any negative value already in the object is reset to 0. The touchline overload then
            // leaves these zeros untouched, because it skips stored values of 0.
            if (f_objTickerPlantCBOTAdditional.m_nWeek52HighPrice < 0)
            {
                f_objTickerPlantCBOTAdditional.m_nWeek52HighPrice = 0;
            }
            if (f_objTickerPlantCBOTAdditional.m_nWeek52LowPrice < 0)
            {
                f_objTickerPlantCBOTAdditional.m_nWeek52LowPrice = 0;
            }
            if (f_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice < 0)
            {
                f_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice = 0;
            }
            if (f_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice < 0)
            {
                f_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice = 0;
            }
            if (f_objTickerPlantCBOTAdditional.m_nMonthHighPrice < 0)
            {
                f_objTickerPlantCBOTAdditional.m_nMonthHighPrice = 0;
            }
            if (f_objTickerPlantCBOTAdditional.m_nMonthLowPrice < 0)
            {
                f_objTickerPlantCBOTAdditional.m_nMonthLowPrice = 0;
            }

            Buffer.BlockCopy(f_stInfoFeedCBOTAdditionlInfo.Symbol, 0, f_objTickerPlantCBOTAdditional.m_btSymbol, 0, 21);
            // The exchange symbol copied here is one of the four key parts, so it must be in place
            // before the object is stored.
            Buffer.BlockCopy(f_stInfoFeedCBOTAdditionlInfo.ExchangeSymbol, 0, f_objTickerPlantCBOTAdditional.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCBOTAdditionlInfo.OptionType, 0, f_objTickerPlantCBOTAdditional.m_btOptionType, 0, 3);

            return 0;
        }

    }
}
