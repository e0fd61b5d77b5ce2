/*
 * Keeps one additional-info record per COMEX contract in a Hashtable. The table is keyed by a
 * pipe-joined string that CreateKey builds from segment, instrument type, FT code and exchange
 * symbol. A record enters through AddOrUpdateCOMEXAdditionalDetail with a filled
 * CTickerPlantCOMEXAdditional, which ConvertStructToClassInfo can populate from a feed struct. The
 * touchline overload only widens the 52-week and lifetime high/low of a record that already
 * exists, changing it in place. Reads and deletes find a record only when they build the same key
 * string it was stored under, and methods return 0 on success and -1 on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace TickerPlant_COMEX
{
    class CCOMEXAdditionalInfo
    {
        /// <summary>
        /// Maps each key string to a CTickerPlantCOMEXAdditional. Values are object references, so
        /// the instance that GetCOMEXAdditionalDetail hands out is the one held here.
        /// </summary>
        Hashtable m_objCOMEXAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores the object under the key 5|1|FTCode|symbol. Segment 5 and instrument type 1 are
        /// fixed here, whatever the object's own message header says. An existing entry is replaced
        /// by the new reference.
        /// </summary>
        public Int16 AddOrUpdateCOMEXAdditionalDetail(CTickerPlantCOMEXAdditional f_objTickerPlantCOMEXAdditional)
        {

            String l_strCOMEXAdditionalKey = "";

            if (-1 == CreateKey(5, 1, f_objTickerPlantCOMEXAdditional.m_nFTCode, f_objTickerPlantCOMEXAdditional.m_btExchangeSymbol, ref l_strCOMEXAdditionalKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("COMEXAdditionalInfo.cs", "AddOrUpdateCOMEXAdditionalDetail()", "CreateKey() Failed.", (Int16)TickerPlant_Common.CLogLevel.LEVEL_DATA_ERROR);
                return -1;
            }
            // Hashtable.Add throws on a duplicate key, so an existing key goes through the
            // indexer, which overwrites.
            if (1 == IsKeyExist(l_strCOMEXAdditionalKey))
            {
                m_objCOMEXAdditionalInfoHashtable[l_strCOMEXAdditionalKey] = f_objTickerPlantCOMEXAdditional;
                return 0;
            }
            m_objCOMEXAdditionalInfoHashtable.Add(l_strCOMEXAdditionalKey, f_objTickerPlantCOMEXAdditional);
            return 0;
        }

        /// <summary>
        /// Folds a touchline's day high and low into the stored record's 52-week and lifetime
        /// extremes. It never creates a record: it returns -1 when nothing is stored under
        /// 5|1|FTCode|symbol.
        /// </summary>
        public Int16 AddOrUpdateCOMEXAdditionalDetail(TickerPlant_COMEX.tagInfoFeedCOMEXTouchline f_stInfoFeedCOMEXTouchline)
        {

            String l_strCOMEXAdditionalKey = "";

            if (-1 == CreateKey(5, 1, f_stInfoFeedCOMEXTouchline.FTCode, f_stInfoFeedCOMEXTouchline.ExchangeSymbol, ref l_strCOMEXAdditionalKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("COMEXAdditionalInfo.cs", "AddOrUpdateCOMEXAdditionalDetail()", "CreateKey() Failed.", (Int16)TickerPlant_Common.CLogLevel.LEVEL_DATA_ERROR);
                return -1;
            }

            if (1 == IsKeyExist(l_strCOMEXAdditionalKey))
            {
                // The cast yields the stored instance itself, so the assignments below change the
                // table's record with no write-back.
                CTickerPlantCOMEXAdditional lTPOldAdditional = (CTickerPlantCOMEXAdditional)m_objCOMEXAdditionalInfoHashtable[l_strCOMEXAdditionalKey];

                // A HighRate of 0 or less is ignored, and a stored extreme of 0 counts as unset
                // and is never replaced. With a stored 52-week high of 1500 and a HighRate of 1520
                // the value becomes 1520, with 1530 stored it stays 1530, and with 0 stored it
                // stays 0.
                if (f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate > 0)
                {
                    if (lTPOldAdditional.m_nWeek52HighPrice != 0 && lTPOldAdditional.m_nWeek52HighPrice < f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate)
                    {
                        lTPOldAdditional.m_nWeek52HighPrice = f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate;
                    }

                    if (lTPOldAdditional.m_nLifeTimeHighPrice != 0 && lTPOldAdditional.m_nLifeTimeHighPrice < f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate)
                    {
                        lTPOldAdditional.m_nLifeTimeHighPrice = f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate;
                    }
                }

                // Mirrors the high rule: a positive LowRate lowers a non-zero stored low only when
                // it is smaller. A stored 1400 with a LowRate of 1390 gives 1390, while a LowRate
                // of 1410 leaves 1400.
                if (f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate > 0)
                {
                    if (lTPOldAdditional.m_nWeek52LowPrice != 0 && lTPOldAdditional.m_nWeek52LowPrice > f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate)
                    {
                        lTPOldAdditional.m_nWeek52LowPrice = f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate;
                    }

                    if (lTPOldAdditional.m_nLifeTimeLowPrice != 0 && lTPOldAdditional.m_nLifeTimeLowPrice > f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate)
                    {
                        lTPOldAdditional.m_nLifeTimeLowPrice = f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate;
                    }
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Builds the key from the caller's own segment and instrument type, whereas the add and
        /// get paths fix those parts. Returns -1 when the key is absent and 0 otherwise, including
        /// when the key maps to a null value, which is then left in the table.
        /// </summary>
        public Int16 DeleteCOMEXAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {

            String l_strCOMEXTouchlineKey = "";

            CTickerPlantCOMEXAdditional l_objTPCOMEXAdditional = new CTickerPlantCOMEXAdditional();

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref l_strCOMEXTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("COMEXAdditionalInfo.cs", " DeleteCOMEXAdditionalInfo()", " CreateKey() Failed.", (Int16)TickerPlant_Common.CLogLevel.LEVEL_DATA_ERROR);
                return -1;
            }

            if (1 == IsKeyExist(l_strCOMEXTouchlineKey))
            {
                l_objTPCOMEXAdditional = (CTickerPlantCOMEXAdditional)m_objCOMEXAdditionalInfoHashtable[l_strCOMEXTouchlineKey];

                if (l_objTPCOMEXAdditional != null)
                {
                    m_objCOMEXAdditionalInfoHashtable.Remove(l_strCOMEXTouchlineKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Joins the parts as segment|instrumentType|FTCode|symbol, where symbol is whatever
        /// RemoveTrailingNullChar returns for the exchange-symbol bytes; for example, 5, 1 and 1234
        /// give a key starting 5|1|1234|. Because the method is static, other code can build
        /// matching keys without an instance.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref String f_strCOMEXTouchlineKey)
        {
            f_strCOMEXTouchlineKey = String.Concat(f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol));
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; the add, update, get and delete paths
        /// all test the result against 1.
        /// </summary>
        private Int16 IsKeyExist(String f_strCOMEXAdditionalKey)
        {
            if (false == m_objCOMEXAdditionalInfoHashtable.ContainsKey(f_strCOMEXAdditionalKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Empties the table, so the touchline update returns -1 for every contract until records
        /// are added again.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objCOMEXAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// On a hit, puts the stored reference into the ref argument and returns 0; on a miss,
        /// returns -1 and leaves the argument unchanged. The key always uses COMEX_SEGMENT and
        /// instrument type 1; f_nSegmentId and f_nInstrumentType do not take part.
        /// </summary>
        public Int16 GetCOMEXAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantCOMEXAdditional f_objTickerPlantCOMEXAdditional)
        {
            String l_strCOMEXAdditionalKey = "";

            if (-1 == CreateKey((int)TickerPlant_Common.CSegmentConstants.SegmentID.COMEX_SEGMENT, 1, f_nFTCode, f_btExchangeSymbol, ref l_strCOMEXAdditionalKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("COMEXAdditionalInfo.cs", " GetCOMEXAdditionalDetail()", " CreateKey() Failed.", (Int16)TickerPlant_Common.CLogLevel.LEVEL_DATA_ERROR);
                return -1;
            }

            if (1 == IsKeyExist(l_strCOMEXAdditionalKey))
            {
                f_objTickerPlantCOMEXAdditional = (CTickerPlantCOMEXAdditional)m_objCOMEXAdditionalInfoHashtable[l_strCOMEXAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }


        public Int32 GetDetailHashCount()
        {
            return m_objCOMEXAdditionalInfoHashtable.Count;
        }

        /// <summary>
        /// Fills the caller's object field by field from a feed struct and does not touch the
        /// table. The message code is always set to 90029, the additional-info code, rather than
        /// taken from the header. Each Buffer.BlockCopy copies the fixed length given by a
        /// CInfoFeedFieldSize constant, so the source and target arrays must both be at least that
        /// long or the copy throws.
        /// </summary>
        public Int16 ConvertStructToClassInfo(TickerPlant_COMEX.tagInfoFeedCOMEXAdditionalInfo f_stInfoFeedCOMEXAdditionalInfo, CTickerPlantCOMEXAdditional f_objTickerPlantCOMEXAdditional)
        {
            f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCOMEXAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCOMEXAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCOMEXAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CCOMEXConstants.TerminalCOMEXAdditionalMsgTypes.INFOFEED_USER_COMEX_FAO_ADDITIONAL_INFO_MSG_CODE;
            f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCOMEXAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedCOMEXAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, (int)TickerPlant_Common.CInfoFeedFieldSize.INFOFEED_USER_VERSION_NUMBER_VALUE_LEN);
            f_objTickerPlantCOMEXAdditional.m_nFTCode = f_stInfoFeedCOMEXAdditionalInfo.FTCode;
            f_objTickerPlantCOMEXAdditional.m_nContractExpiry = f_stInfoFeedCOMEXAdditionalInfo.ContractExpiry;
            f_objTickerPlantCOMEXAdditional.m_nTPPrecision = f_stInfoFeedCOMEXAdditionalInfo.TPPrecision;
            f_objTickerPlantCOMEXAdditional.m_nPrevATP = f_stInfoFeedCOMEXAdditionalInfo.PrevATP;
            f_objTickerPlantCOMEXAdditional.m_nStrikePrice = f_stInfoFeedCOMEXAdditionalInfo.StrikePrice;
            Buffer.BlockCopy(f_stInfoFeedCOMEXAdditionalInfo.OptionType, 0, f_objTickerPlantCOMEXAdditional.m_btOptionType, 0, (int)TickerPlant_Common.CInfoFeedFieldSize.INFOFEED_USER_OPTION_TYPE_LEN);
            Buffer.BlockCopy(f_stInfoFeedCOMEXAdditionalInfo.Symbol, 0, f_objTickerPlantCOMEXAdditional.m_btSymbol, 0, (int)TickerPlant_Common.CInfoFeedFieldSize.INFOFEED_USER_SYMBOL_LEN);
            Buffer.BlockCopy(f_stInfoFeedCOMEXAdditionalInfo.ExchangeSymbol, 0, f_objTickerPlantCOMEXAdditional.m_btExchangeSymbol, 0, (int)TickerPlant_Common.CInfoFeedFieldSize.INFOFEED_USER_EXCHANGE_SYMBOL_LEN);
            f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice = f_stInfoFeedCOMEXAdditionalInfo.Week52HighPrice;
            f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice = f_stInfoFeedCOMEXAdditionalInfo.Week52LowPrice;
            f_objTickerPlantCOMEXAdditional.m_nLifeTimeHighPrice = f_stInfoFeedCOMEXAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantCOMEXAdditional.m_nLifeTimeLowPrice = f_stInfoFeedCOMEXAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantCOMEXAdditional.m_nPrevOpenInterest = f_stInfoFeedCOMEXAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantCOMEXAdditional.m_nPrevTotalVolumeTraded = f_stInfoFeedCOMEXAdditionalInfo.PrevTotalVolumeTraded;
            f_objTickerPlantCOMEXAdditional.m_nPrevTotalTradeValue = f_stInfoFeedCOMEXAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantCOMEXAdditional.m_nPrevWAP = f_stInfoFeedCOMEXAdditionalInfo.PrevWAP;
            f_objTickerPlantCOMEXAdditional.m_nPreviousLowRate = f_stInfoFeedCOMEXAdditionalInfo.PreviousLowRate;
            f_objTickerPlantCOMEXAdditional.m_nPreviousOpenRate = f_stInfoFeedCOMEXAdditionalInfo.PreviousOpenRate;
            f_objTickerPlantCOMEXAdditional.m_nPrevClosePrice = f_stInfoFeedCOMEXAdditionalInfo.PrevClosePrice;
            f_objTickerPlantCOMEXAdditional.m_nPreviousHighRate = f_stInfoFeedCOMEXAdditionalInfo.PreviousHighRate;
            f_objTickerPlantCOMEXAdditional.m_nSessionIndicator = f_stInfoFeedCOMEXAdditionalInfo.SessionIndicator;
            f_objTickerPlantCOMEXAdditional.m_nPrevSettlementPrice = f_stInfoFeedCOMEXAdditionalInfo.PrevSettlementPrice;
            return 0;
        }
    }
}
