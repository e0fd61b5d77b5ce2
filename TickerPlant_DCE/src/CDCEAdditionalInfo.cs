/*
 * Keeps one additional-detail record per DCE contract in a Hashtable, keyed by a string built from
 * segment id, instrument type, FT code and exchange symbol. ConvertStructToClassInfo fills a
 * caller-supplied object from a feed structure without touching the table. The object overload of
 * AddOrUpdateDCEAdditionalDetail stores such an object under its key. The touchline overload only
 * widens the stored 52-week and lifetime high/low bounds of a record that already exists. The
 * remaining methods read, remove, count or clear entries in the same table, and the lookups and
 * updates return -1 when the key is absent.
 */
using System;
using System.Collections.Generic;

namespace TickerPlant_DCE
{
    using System.Collections;
    using TickerPlant_Common;

    /// <summary>
    /// Each instance has its own table; the static CreateKey is the only member that needs no
    /// instance.
    /// </summary>
    class CDCEAdditionalInfo
    {
        #region Global declarations

        /// <summary>
        /// Maps the key string from CreateKey to the CTickerPlantDCEAdditionalInfo stored for it;
        /// every lookup, insert and removal goes through this one table.
        /// </summary>
        private Hashtable m_objDCEAdditionalInfoHashtable = new Hashtable();

        #endregion

        #region Public members

        /// <summary>
        /// The key comes from the object's own header segment id and instrument type plus its FT
        /// code and exchange symbol, so those fields must be filled before the call. An existing
        /// entry is replaced by the new object, so the last write wins, and a new key is added. The
        /// existence check comes first because Hashtable.Add throws on a duplicate key.
        /// </summary>
        public short AddOrUpdateDCEAdditionalDetail(CTickerPlantDCEAdditionalInfo f_objTickerPlantDCEAdditionalInfo) //Adding dce addtinal object..//
        {
            string l_strDCEAdditionalKey = "";
            if (-1 == CDCEAdditionalInfo.CreateKey(f_objTickerPlantDCEAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantDCEAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantDCEAdditionalInfo.m_nFTCode, f_objTickerPlantDCEAdditionalInfo.m_btExchangeSymbol, ref l_strDCEAdditionalKey))
            {
                CErrorLog.WriteLog(CDCEConstants.TERMINAL_FILE_NAME_DCEADDITIONLINFO, "AddOrUpdateDCEAdditionalDetail()", " CreateKey() Failed.", 35);
                return -1;
            }

            if (1 == IsKeyExist(l_strDCEAdditionalKey))
            {
                m_objDCEAdditionalInfoHashtable[l_strDCEAdditionalKey] = f_objTickerPlantDCEAdditionalInfo;
            }
            else
            {
                m_objDCEAdditionalInfoHashtable.Add(l_strDCEAdditionalKey, f_objTickerPlantDCEAdditionalInfo);
            }
            return 0;
        }

        /// <summary>
        /// Applies a touchline to an existing record only: an unknown key returns -1 and creates
        /// nothing. A positive HighRate can raise the stored 52-week and lifetime highs, and a
        /// positive LowRate can lower the stored lows. Zero or negative rates are ignored.
        /// </summary>
        public short AddOrUpdateDCEAdditionalDetail(tagInfoFeedDCETouchline f_stInfoFeedDCETouchline) //updating the week,lifetime highand lowdetails..//
        {
            string l_strDCEAdditionalKey = "";
            CTickerPlantDCEAdditionalInfo l_objTickerPlantDCEAdditionalInfo;
            if (-1 == CDCEAdditionalInfo.CreateKey(f_stInfoFeedDCETouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedDCETouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedDCETouchline.FTCode, f_stInfoFeedDCETouchline.ExchangeSymbol, ref l_strDCEAdditionalKey))
            {
                CErrorLog.WriteLog(CDCEConstants.TERMINAL_FILE_NAME_DCEADDITIONLINFO, "AddOrUpdateDCEAdditionalDetail()", " CreateKey() Failed.", 35);
                return -1;
            }

            if (1 == IsKeyExist(l_strDCEAdditionalKey))
            {
                // The fetched entry is changed field by field, and no write-back into the table
                // follows.
                l_objTickerPlantDCEAdditionalInfo = (CTickerPlantDCEAdditionalInfo)m_objDCEAdditionalInfoHashtable[l_strDCEAdditionalKey];
                if (f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.HighRate > 0)
                {
                    // A stored zero counts as unknown and is never replaced, so a bound only moves
                    // once a nonzero value exists. Example: a stored 52-week high of 1500 becomes
                    // 1520 with HighRate 1520, stays 1500 with HighRate 1490, and a stored 0 stays
                    // 0 whatever the rate.
                    if (l_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice != 0 && l_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.HighRate)
                    {
                        l_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.HighRate;
                    }
                    if (l_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice != 0 && l_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.HighRate)
                    {
                        l_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.HighRate;
                    }
                }
                if (f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.LowRate > 0)
                {
                    // Mirror of the high case: a stored low of 1400 becomes 1380 with LowRate
                    // 1380, stays 1400 with LowRate 1410, and a stored zero is left as is.
                    if (l_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice != 0 && l_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.LowRate)
                    {
                        l_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.LowRate;
                    }
                    if (l_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice != 0 && l_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.LowRate)
                    {
                        l_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedDCETouchline.InfoFeedDCEOHLC.LowRate;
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
        /// Removes the record for the given key and returns -1 if the key is absent, so a second
        /// delete of the same contract fails.
        /// </summary>
        public short DeleteDCEAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string l_strDCEAdditionalKey = "";
            CTickerPlantDCEAdditionalInfo l_objTickerPlantDCEAdditionalInfo = new CTickerPlantDCEAdditionalInfo();
            if (-1 == CDCEAdditionalInfo.CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref l_strDCEAdditionalKey))
            {
                CErrorLog.WriteLog(CDCEConstants.TERMINAL_FILE_NAME_DCEADDITIONLINFO, " DeleteDCEAdditionalInfo()", " CreateKey() Failed.", 35);
                return -1;
            }

            if (1 == IsKeyExist(l_strDCEAdditionalKey))
            {
                l_objTickerPlantDCEAdditionalInfo = (CTickerPlantDCEAdditionalInfo)m_objDCEAdditionalInfoHashtable[l_strDCEAdditionalKey];

                // A key that is present but mapped to null is left in the table, and the call
                // still returns 0.
                if (null != l_objTickerPlantDCEAdditionalInfo)
                {
                    m_objDCEAdditionalInfoHashtable.Remove(l_strDCEAdditionalKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Joins the four parts with '|' in the order segment, instrument type, FT code, symbol.
        /// For example, segment 5, instrument 1 and FT code 123 give "5|1|123|" followed by the
        /// text CCommonFunctions.RemoveTrailingNullChar returns for the symbol bytes. Every caller
        /// must go through this same order and separator or lookups miss. It always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strDCEAdditionalKey)
        {
            f_strDCEAdditionalKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString();
            return 0;
        }

        #endregion

        #region Private members

        /// <summary>
        /// Returns 1 when the key is in the table and 0 otherwise, in the same short status style
        /// as the public methods.
        /// </summary>
        private short IsKeyExist(string f_strDCEAdditionalKey)
        {
            if (!m_objDCEAdditionalInfoHashtable.ContainsKey(f_strDCEAdditionalKey))
            {
                return 0;
            }
            return 1;
        }

        #endregion

        #region public members

        /// <summary>
        /// Empties the table. Afterwards GetDetailHashCount returns 0 and every lookup returns -1
        /// until records are added again.
        /// </summary>
        public short CleanUp()
        {
            m_objDCEAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// On a hit the ref argument is set to the entry taken from the table. On a miss it is left
        /// unchanged and -1 is returned, so the status must be checked before the argument is used.
        /// </summary>
        public short GetDCEAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantDCEAdditionalInfo f_objTickerPlantDCEAddditional) //getting the DCE addtional details//
        {
            string l_strDCEAdditionalKey = "";
            if (-1 == CDCEAdditionalInfo.CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref l_strDCEAdditionalKey))
            {
                CErrorLog.WriteLog(CDCEConstants.TERMINAL_FILE_NAME_DCEADDITIONLINFO, " GetDCEAdditionalDetail()", " CreateKey() Failed.", 35);
                return -1;
            }
            if (1 == IsKeyExist(l_strDCEAdditionalKey))
            {
                f_objTickerPlantDCEAddditional = (CTickerPlantDCEAdditionalInfo)m_objDCEAdditionalInfoHashtable[l_strDCEAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        //To Get the Hash Count//

        public int GetDetailHashCount()
        {
            // Number of records currently stored, one per distinct key.
            return m_objDCEAdditionalInfoHashtable.Count;
        }

        //Copying datas from the structure to the class obj//

        public short ConvertStructToClassInfo(tagInfoFeedDCEAdditionalInfo f_stInfoFeedDCEAdditionlInfo, CTickerPlantDCEAdditionalInfo f_objTickerPlantDCEAdditionalInfo)
        {
            // Fills the caller's object from the feed structure and does not touch the table; the
            // object, its header and its byte arrays must already exist. The header segment id,
            // instrument type, FT code and exchange symbol set here are the fields the object
            // overload of AddOrUpdateDCEAdditionalDetail keys on.
            f_objTickerPlantDCEAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDCEAdditionlInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantDCEAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDCEAdditionlInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantDCEAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDCEAdditionlInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is not copied from the feed header; it is always set to 90027, the
            // additional-info code.
            f_objTickerPlantDCEAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CDCEConstants.TerminalDCETAdditionalMsgTypes.INFOFEED_USER_DCE_ADDITIONAL_INFO_MSG_CODE;
            f_objTickerPlantDCEAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDCEAdditionlInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies exactly 12 version bytes, so both arrays must hold at least 12 or
            // Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_stInfoFeedDCEAdditionlInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantDCEAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantDCEAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDCEAdditionlInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantDCEAdditionalInfo.m_nContractExpiry = f_stInfoFeedDCEAdditionlInfo.ContractExpiry;
            f_objTickerPlantDCEAdditionalInfo.m_nFTCode = f_stInfoFeedDCEAdditionlInfo.FTCode;
            f_objTickerPlantDCEAdditionalInfo.m_nPrevATP = f_stInfoFeedDCEAdditionlInfo.PrevATP;
            f_objTickerPlantDCEAdditionalInfo.m_nPrevClosePrice = f_stInfoFeedDCEAdditionlInfo.PrevClosePrice;
            f_objTickerPlantDCEAdditionalInfo.m_nPreviousHighRate = f_stInfoFeedDCEAdditionlInfo.PreviousHighRate;
            f_objTickerPlantDCEAdditionalInfo.m_nPreviousLowRate = f_stInfoFeedDCEAdditionlInfo.PreviousLowRate;
            f_objTickerPlantDCEAdditionalInfo.m_nPreviousOpenRate = f_stInfoFeedDCEAdditionlInfo.PreviousOpenRate;
            f_objTickerPlantDCEAdditionalInfo.m_nPrevLTP = f_stInfoFeedDCEAdditionlInfo.PrevLTP;
            f_objTickerPlantDCEAdditionalInfo.m_nPrevNoOfTrades = f_stInfoFeedDCEAdditionlInfo.PrevNoOfTrades;
            f_objTickerPlantDCEAdditionalInfo.m_nPrevOpenInterest = f_stInfoFeedDCEAdditionlInfo.PrevOpenInterest;
            f_objTickerPlantDCEAdditionalInfo.m_nPrevSettlementPrice = f_stInfoFeedDCEAdditionlInfo.PrevSettlementPrice;
            f_objTickerPlantDCEAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedDCEAdditionlInfo.PrevTotalTradeValue;
            f_objTickerPlantDCEAdditionalInfo.m_nPrevTotalVolumeTraded = f_stInfoFeedDCEAdditionlInfo.PrevTotalVolumeTraded;
            f_objTickerPlantDCEAdditionalInfo.m_nPrevWAP = f_stInfoFeedDCEAdditionlInfo.PrevWAP;
            f_objTickerPlantDCEAdditionalInfo.m_nPriceMultiplier = f_stInfoFeedDCEAdditionlInfo.PriceMultiplier;
            f_objTickerPlantDCEAdditionalInfo.m_nStrikePrice = f_stInfoFeedDCEAdditionlInfo.StrikePrice;
            f_objTickerPlantDCEAdditionalInfo.m_nStrikePriceMultiplier = f_stInfoFeedDCEAdditionlInfo.StrikePriceMultiplier;
            f_objTickerPlantDCEAdditionalInfo.m_nWeekClosePrice = f_stInfoFeedDCEAdditionlInfo.WeekClosePrice;
            f_objTickerPlantDCEAdditionalInfo.m_nWeekHighPrice = f_stInfoFeedDCEAdditionlInfo.WeekHighPrice;
            f_objTickerPlantDCEAdditionalInfo.m_nWeekLowPrice = f_stInfoFeedDCEAdditionlInfo.WeekLowPrice;
            f_objTickerPlantDCEAdditionalInfo.m_nWeekTotalTradedQty = f_stInfoFeedDCEAdditionlInfo.WeekTotalTradedQty;
            f_objTickerPlantDCEAdditionalInfo.m_nWeekTotalTradeValue = f_stInfoFeedDCEAdditionlInfo.WeekTotalTradeValue;
            f_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedDCEAdditionlInfo.Week52HighPrice;
            f_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedDCEAdditionlInfo.Week52LowPrice;
            f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedDCEAdditionlInfo.LifeTimeHighPrice;
            f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedDCEAdditionlInfo.LifeTimeLowPrice;
            f_objTickerPlantDCEAdditionalInfo.m_nMonthHighPrice = f_stInfoFeedDCEAdditionlInfo.MonthHighPrice;
            f_objTickerPlantDCEAdditionalInfo.m_nMonthLowPrice = f_stInfoFeedDCEAdditionlInfo.MonthLowPrice;
            // A negative 52-week, lifetime or month value is floored to zero, and zero is what the
            // touchline update treats as unknown.
            if (f_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice < 0)
            {
                f_objTickerPlantDCEAdditionalInfo.m_nWeek52HighPrice = 0;
            }
            if (f_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice < 0)
            {
                f_objTickerPlantDCEAdditionalInfo.m_nWeek52LowPrice = 0;
            }
            if (f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice < 0)
            {
                f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeHighPrice = 0;
            }
            if (f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice < 0)
            {
                f_objTickerPlantDCEAdditionalInfo.m_nLifeTimeLowPrice = 0;
            }
            if (f_objTickerPlantDCEAdditionalInfo.m_nMonthHighPrice < 0)
            {
                f_objTickerPlantDCEAdditionalInfo.m_nMonthHighPrice = 0;
            }
            if (f_objTickerPlantDCEAdditionalInfo.m_nMonthLowPrice < 0)
            {
                f_objTickerPlantDCEAdditionalInfo.m_nMonthLowPrice = 0;
            }
            // Each copy takes the declared length plus one byte, which is 21 for the two symbols
            // and 3 for the option type with the current constants, so source and destination
            // arrays must be at least that long.
            Buffer.BlockCopy(f_stInfoFeedDCEAdditionlInfo.Symbol, 0, f_objTickerPlantDCEAdditionalInfo.m_btSymbol, 0, CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedDCEAdditionlInfo.ExchangeSymbol, 0, f_objTickerPlantDCEAdditionalInfo.m_btExchangeSymbol, 0, CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedDCEAdditionlInfo.OptionType, 0, f_objTickerPlantDCEAdditionalInfo.m_btOptionType, 0, CDCEConstants.INFOFEED_DCE_OPTION_TYPE_LEN + 1);
            // Always returns 0, so an array that is too short shows up as an exception from
            // Buffer.BlockCopy, not as a status.
            return 0;
        }
        #endregion
    }
}
