/*
 * Keeps a table of FAO additional-info records for SMX contracts, each under a text key built from
 * segment, instrument type, FT code, underlying, expiry, strike and option type.
 * ConvertStructToClassInfo fills a record from an incoming feed struct. The record overload of
 * AddOrUpdateSMXFAOAdditionalDetail then adds that record or replaces the one under the same key.
 * Touchline ticks go through the struct overload, which widens the stored 52-week and lifetime
 * highs and lows of an existing record but never adds one. Lookups and deletes rebuild the key
 * from the contract's fields.
 */
using System;
using System.Collections;

namespace TickerPlant_SMX
{
    /// <summary>
    /// Owns the key-to-record table and every operation on it. Keys follow the format of CreateKey
    /// below.
    /// </summary>
    class CSMXFAOAdditionalInfo
    {
        /// <summary>
        /// Adds the record under its key, or replaces the entry already stored there. The segment
        /// part of the key is always 52 and the instrument type always the FAO value, whatever the
        /// record's header holds. Returns 0 either way.
        /// </summary>
        public short AddOrUpdateSMXFAOAdditionalDetail(CTickerPlantSMXFAOAdditionalInfo f_objTickerPlantSMXFAOAdditionalInfo)
        {
            string strKey = "";

            if (-1 == CreateKey(52,
                               (int)CSMXConstants.InfoFeedSMXInstrumentTypes.INFOFEED_SMX_FAO_INST,
                               f_objTickerPlantSMXFAOAdditionalInfo.m_nFTCode,
                               f_objTickerPlantSMXFAOAdditionalInfo.m_nIdentifierOfTheUnderlying,
                               f_objTickerPlantSMXFAOAdditionalInfo.m_nExpiryDate,
                               f_objTickerPlantSMXFAOAdditionalInfo.m_nStrikePrice,
                               f_objTickerPlantSMXFAOAdditionalInfo.m_btOptionType,
                               ref strKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("SMXFAOAdditionalInfo.cs", "AddOrUpdateSMXFAOAdditionalDetail()",
                                                          "CreateKey() Failed.", 38);
                    return (-1);
                }

            // A duplicate key overwrites the old entry rather than adding a second one, which
            // Hashtable.Add would reject with an exception.
            if (1 == IsKeyExist(strKey))
                {
                    m_objSMXFAOAdditionalInfoHashtable[strKey] = f_objTickerPlantSMXFAOAdditionalInfo;
                    return 0;
                }
            else
            {
                m_objSMXFAOAdditionalInfoHashtable.Add(strKey, f_objTickerPlantSMXFAOAdditionalInfo);
            }
            return 0;
        }

        /// <summary>
        /// Applies one touchline tick to an existing record: only its 52-week and lifetime highs
        /// and lows can change. It returns -1 and adds nothing when no record holds the key.
        /// </summary>
        public short AddOrUpdateSMXFAOAdditionalDetail(tagInfoFeedSMXFAOTouchline f_stInfoFeedSMXFAOTouchline)
        {
            string strKey = "";


            if (-1 == CreateKey(52,
                               (int)CSMXConstants.InfoFeedSMXInstrumentTypes.INFOFEED_SMX_FAO_INST,
                               f_stInfoFeedSMXFAOTouchline.FTCode,
                               f_stInfoFeedSMXFAOTouchline.IdentifierOfTheUnderlying,
                               f_stInfoFeedSMXFAOTouchline.ExpiryDate,
                               f_stInfoFeedSMXFAOTouchline.StrikePrice,
                               f_stInfoFeedSMXFAOTouchline.OptionType,
                               ref strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("SMXFAOAdditionalInfo.cs", "AddOrUpdateSMXFAOAdditionalDetail()",
                                                      "CreateKey() Failed.", 38);
                return (-1);
            }

            if (1 == IsKeyExist(strKey))
            {
                CTickerPlantSMXFAOAdditionalInfo objCTickerPlantSMXFAOAdditionalInfo = (CTickerPlantSMXFAOAdditionalInfo)
                                                                                      m_objSMXFAOAdditionalInfoHashtable[strKey];
               
                // A tick high of 0 or less is ignored. Each stored high rises only when it is
                // nonzero and below the tick's high. For example, a stored 52-week high of 1500
                // becomes 1520 on a tick high of 1520 but stays 1500 on 1490, and a stored 0 stays
                // 0.
                if (f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.HighPrice > 0 )
                {
                    if (((objCTickerPlantSMXFAOAdditionalInfo.m_nWeek52HighPrice != 0) &&
                        (objCTickerPlantSMXFAOAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.HighPrice)))
                    {
                        objCTickerPlantSMXFAOAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.HighPrice;
                    }

                    if (((objCTickerPlantSMXFAOAdditionalInfo.m_nLifeTimeHighPrice != 0) &&
                        (objCTickerPlantSMXFAOAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.HighPrice)))
                    {
                        objCTickerPlantSMXFAOAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.HighPrice;
                    }
                }

                // This mirrors the high rule: a stored nonzero low falls to the tick's low when
                // the tick is lower, so 900 becomes 880 on a low of 880. A stored 0 is left as 0,
                // and a tick low of 0 or less changes nothing.
                if (f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.LowPrice > 0)
                {
                    if (((objCTickerPlantSMXFAOAdditionalInfo.m_nWeek52LowPrice != 0) &&
                        (objCTickerPlantSMXFAOAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.LowPrice)))
                    {
                        objCTickerPlantSMXFAOAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.LowPrice;
                    }

                    if (((objCTickerPlantSMXFAOAdditionalInfo.m_nLifeTimeLowPrice != 0) &&
                        (objCTickerPlantSMXFAOAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.LowPrice)))
                    {
                        objCTickerPlantSMXFAOAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.LowPrice;
                    }
                }

                return 0;
            }

            // No record holds this key, so the tick is dropped; only the record overload adds
            // entries.
            return (-1);
        }

        /// <summary>
        /// Removes the record under the key built from all seven arguments. Unlike the other
        /// lookups, segment and instrument type come from the caller here, so they must be 52 and
        /// the FAO value to match keys stored by the add methods. Returns -1 when the key is
        /// absent.
        /// </summary>
        public short DeleteSMXFAOAdditionalInfo (int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying,
                                                 int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            string strKey = "";
            CTickerPlantSMXFAOAdditionalInfo objTickerPlantSMXFAOAdditionalInfo = new CTickerPlantSMXFAOAdditionalInfo();

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_nIdentifierOfTheUnderlying,
                                f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("SMXFAOAdditionalInfo.cs", " DeleteSMXFAOAdditionalInfo()", " CreateKey() Failed.", 38);
                return (-1);
            }

            if (1 == IsKeyExist(strKey))
            {
                objTickerPlantSMXFAOAdditionalInfo = (CTickerPlantSMXFAOAdditionalInfo)m_objSMXFAOAdditionalInfoHashtable[strKey];
                // An entry stored as null stays in the table, and the method still returns 0.
                if (null != objTickerPlantSMXFAOAdditionalInfo)
                {
                    m_objSMXFAOAdditionalInfoHashtable.Remove(strKey);
                }
            }
            else
                return (-1);
            return 0;
        }

        /// <summary>
        /// Builds the key by joining the seven parts with '|', the option type being its bytes
        /// passed through RemoveTrailingNullChar. For segment 52, type 1, FT code 1001, underlying
        /// 20, expiry 300, strike 5000 and option type CE it gives 52|1|1001|20|300|5000|CE.
        /// CSMXFAOTouchlineDetail.CreateKey builds the same format.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying,
                                      int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strSMXFAOTouchlineKey)
        {
            f_strSMXFAOTouchlineKey =  f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nIdentifierOfTheUnderlying.ToString() +
                                   '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            return 0;
        }

        /// <summary>
        /// Returns 1 when the table holds the key and 0 otherwise; callers compare against 1.
        /// </summary>
        private short IsKeyExist(string f_strSMXFAOAdditionalKey)
        {
            if (false == m_objSMXFAOAdditionalInfoHashtable.ContainsKey(f_strSMXFAOAdditionalKey))
                return 0;
            else
                return (1);
        }

        /// <summary>
        /// Drops every record at once and always returns 0.
        /// </summary>
        public short CleanUp()
        {
            m_objSMXFAOAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Looks a record up by contract, with the key always built from segment 52 and the FAO
        /// instrument type. On a hit the ref argument is set to the stored entry and 0 is returned.
        /// On a miss the argument is left as passed and -1 is returned.
        /// </summary>
        public short GetSMXFAOAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying,
                                    int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantSMXFAOAdditionalInfo f_objTickerPlantSMXFAOAdditionalInfo)
        {
            string strKey = "";

            if (-1 == CreateKey(52,
                                (int)CSMXConstants.InfoFeedSMXInstrumentTypes.INFOFEED_SMX_FAO_INST, f_nFTCode, f_nIdentifierOfTheUnderlying,
                                f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("SMXFAOAdditionalInfo.cs", " GetSMXFAOAdditionalDetail()", " CreateKey() Failed.", 38);
                return (-1);
            }

            if (1 == IsKeyExist(strKey))
            {
                f_objTickerPlantSMXFAOAdditionalInfo = (CTickerPlantSMXFAOAdditionalInfo)m_objSMXFAOAdditionalInfoHashtable[strKey];
            }
            else
            {
                return (-1);
            }
            return 0;
        }

        public int GetDetailHashCount()
        {
            return m_objSMXFAOAdditionalInfoHashtable.Count;
        }

        /// <summary>
        /// Fills an existing record from a feed struct, so the record, its header and its byte
        /// arrays must already be allocated. The header's segment, instrument type, category and
        /// time stamp are copied, but its message code is always set to the FAO additional-info
        /// code rather than the incoming one.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedSMXFAOAdditionalInfo f_stInfoFeedSMXFAOAdditionalInfo, CTickerPlantSMXFAOAdditionalInfo f_objTickerPlantSMXFAOAdditionalInfo)
        {
            f_objTickerPlantSMXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedSMXFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantSMXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedSMXFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantSMXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedSMXFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantSMXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)(CSMXConstants.TerminalSMXAdditionalMsgTypes.INFOFEED_USER_SMX_FAO_ADDITIONAL_INFO_MSG_CODE);
            f_objTickerPlantSMXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedSMXFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy moves exactly 12 bytes, so both version arrays must hold at least
            // 12 or it throws ArgumentException. The option type (3 bytes) and symbol (16 bytes)
            // below follow the same rule.
            System.Buffer.BlockCopy(f_stInfoFeedSMXFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantSMXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The remaining fields are copied one for one. The record is not added to the table
            // here.
            f_objTickerPlantSMXFAOAdditionalInfo.m_nFTCode = f_stInfoFeedSMXFAOAdditionalInfo.FTCode;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nInstrumentIdentifier = f_stInfoFeedSMXFAOAdditionalInfo.InstrumentIdentifier;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nIdentifierOfTheUnderlying = f_stInfoFeedSMXFAOAdditionalInfo.IdentifierOfTheUnderlying;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nExpiryDate = f_stInfoFeedSMXFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nStrikePrice = f_stInfoFeedSMXFAOAdditionalInfo.StrikePrice;
            System.Buffer.BlockCopy(f_stInfoFeedSMXFAOAdditionalInfo.OptionType, 0, f_objTickerPlantSMXFAOAdditionalInfo.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_stInfoFeedSMXFAOAdditionalInfo.Symbol, 0, f_objTickerPlantSMXFAOAdditionalInfo.m_btSymbol, 0, 16);
            f_objTickerPlantSMXFAOAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedSMXFAOAdditionalInfo.Week52HighPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedSMXFAOAdditionalInfo.Week52LowPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedSMXFAOAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedSMXFAOAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevOpenInterest = f_stInfoFeedSMXFAOAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedSMXFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedSMXFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevHighPrice = f_stInfoFeedSMXFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevLowPrice = f_stInfoFeedSMXFAOAdditionalInfo.PrevLowPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevOpenPrice = f_stInfoFeedSMXFAOAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedSMXFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedSMXFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nMonthHighPrice = f_stInfoFeedSMXFAOAdditionalInfo.MonthHighPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nMonthLowPrice = f_stInfoFeedSMXFAOAdditionalInfo.MonthLowPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nWeekHighPrice = f_stInfoFeedSMXFAOAdditionalInfo.WeekHighPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nWeekLowPrice = f_stInfoFeedSMXFAOAdditionalInfo.WeekLowPrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nWeekClosePrice = f_stInfoFeedSMXFAOAdditionalInfo.WeekClosePrice;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nWeekTotalTradedQty = f_stInfoFeedSMXFAOAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nWeekTotalTradeValue = f_stInfoFeedSMXFAOAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevATP = f_stInfoFeedSMXFAOAdditionalInfo.PrevATP; 
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevWAP = f_stInfoFeedSMXFAOAdditionalInfo.PrevWAP;
            f_objTickerPlantSMXFAOAdditionalInfo.m_nPrevLTP = f_stInfoFeedSMXFAOAdditionalInfo.PrevLTP;

            return 0;
        }

        /// <summary>
        /// Maps each CreateKey text to its record. Values are stored as object and cast back on
        /// each read.
        /// </summary>
        private Hashtable
            m_objSMXFAOAdditionalInfoHashtable = new Hashtable();
    }
}
