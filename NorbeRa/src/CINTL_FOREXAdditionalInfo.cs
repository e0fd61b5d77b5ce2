/*
 * Keeps a string-keyed Hashtable of CTickerPlantIntlFOREXAddditional records, one per FTCode and
 * exchange symbol, and keeps their extreme prices current. A record is first filled from a feed
 * struct by ConvertStructToClassInfo. It is then stored by the object overload of
 * AddOrUpdateINTL_FOREXAdditionalDetail. After that, the touchline overload widens the record's
 * 52-week and lifetime highs and lows in place. Every lookup builds its key with CreateKey. Add,
 * update and get fix the segment and instrument parts to 12 and 2, while delete takes them from
 * the caller. Methods report success as 0 and failure as -1.
 */
using System;
using System.Collections;


namespace NorbeRa
{
    public class CINTL_FOREXAdditionalInfo
    {
        /// <summary>
        /// Maps the key text from CreateKey to the stored record object; Hashtable is not generic,
        /// so every read casts the value back.
        /// </summary>
        private Hashtable m_objINTL_FOREXAdditionalInfoHashtable =
                                                    new Hashtable();

        /// <summary>
        /// Applies one touchline's high and low to the record already stored for its FTCode and
        /// exchange symbol. When no record exists it returns -1 and adds nothing, so the record
        /// must first be stored through the other overload. The record is changed through the
        /// reference read from the table, so no write-back is needed.
        /// </summary>
        public short AddOrUpdateINTL_FOREXAdditionalDetail(tagInfoFeedIntlFOREXTouchline f_stInfoFeedIntlFOREXTouchline)
        {
            string strIntlFOREXFwdAdditionalKey = "";
            if (-1 == CreateKey(
                                12,
                                2,
                                f_stInfoFeedIntlFOREXTouchline.FTCode, 
                                f_stInfoFeedIntlFOREXTouchline.ExchangeSymbol, 
                                ref strIntlFOREXFwdAdditionalKey))
            {
                return -1;
            }

            if (1 == IsKeyExist(strIntlFOREXFwdAdditionalKey))
            {
                CTickerPlantIntlFOREXAddditional objTickerPlantINTL_FOREXAdditionalInfo = (CTickerPlantIntlFOREXAddditional)
                                                                                      m_objINTL_FOREXAdditionalInfoHashtable[strIntlFOREXFwdAdditionalKey];
                // A HighRate of 0 or less is treated as no data and leaves both highs untouched.
                if (f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate > 0)
                {
                    // A stored 52-week high of 0 is never raised here, so a record seeded with 0
                    // stays at 0. Example: a stored 1500 with HighRate 1520 becomes 1520 with a
                    // new timestamp, while HighRate 1490 changes nothing.
                    if (objTickerPlantINTL_FOREXAdditionalInfo.m_nWeek52HighPrice != 0)
                    {
                        if (objTickerPlantINTL_FOREXAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate)
                        {
                            objTickerPlantINTL_FOREXAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate;
                            // The timestamp comes from CCommonFunctions.CurrentTimeStamp, not from
                            // any field of the touchline message.
                            objTickerPlantINTL_FOREXAdditionalInfo.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                        }
                    }
                    // The lifetime high follows the same nonzero and greater-than rule but records
                    // no timestamp.
                    if (objTickerPlantINTL_FOREXAdditionalInfo.m_nLifeTimeHighPrice != 0)
                    {
                        if (objTickerPlantINTL_FOREXAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate)
                        {
                            objTickerPlantINTL_FOREXAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate;
                        }
                    }
                }
                // Lows mirror the highs with the comparison reversed. Example: a stored 52-week
                // low of 1200 with LowRate 1180 becomes 1180 with a new timestamp, while LowRate
                // 1210 changes nothing.
                if (f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate > 0)
                {
                    if (objTickerPlantINTL_FOREXAdditionalInfo.m_nWeek52LowPrice != 0)
                    {
                        if (objTickerPlantINTL_FOREXAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate)
                        {
                            objTickerPlantINTL_FOREXAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate;
                            objTickerPlantINTL_FOREXAdditionalInfo.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                        }
                    }
                    // The lifetime low is lowered only when it is nonzero and above LowRate, and
                    // no timestamp is kept.
                    if (objTickerPlantINTL_FOREXAdditionalInfo.m_nLifeTimeLowPrice != 0)
                    {
                        if (objTickerPlantINTL_FOREXAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate)
                        {
                            objTickerPlantINTL_FOREXAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate;
                        }
                    }
                }
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Stores a whole record, replacing any object under the same key or adding a new entry,
        /// and returns 0 either way. The caller's object itself is stored, so the touchline updates
        /// above are visible to every holder of that reference.
        /// </summary>
        public short AddOrUpdateINTL_FOREXAdditionalDetail(CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional)
        {
            string strIntlFOREXFwdAdditionalKey = "";
            if (-1 == CreateKey(
                                12,
                                2,
                                f_objTickerPlantIntlFOREXAddditional.m_nFTCode,
                                f_objTickerPlantIntlFOREXAddditional.m_btExchangeSymbol,
                                ref strIntlFOREXFwdAdditionalKey))
            {
                return -1;
            }

            if (1 == IsKeyExist(strIntlFOREXFwdAdditionalKey))
            {
                // The indexer replaces the entry; Hashtable.Add would throw on an existing key,
                // which is why existence is checked first.
                m_objINTL_FOREXAdditionalInfoHashtable[strIntlFOREXFwdAdditionalKey] = f_objTickerPlantIntlFOREXAddditional;
                return 0;
            }
            m_objINTL_FOREXAdditionalInfoHashtable.Add(strIntlFOREXFwdAdditionalKey, f_objTickerPlantIntlFOREXAddditional);
            return 0;
        }

        /// <summary>
        /// Removes the record whose key is built from all four arguments. Because add and get
        /// always use segment 12 and instrument type 2, a delete finds an entry only when those
        /// same values are passed. Returns -1 when the key is absent.
        /// </summary>
        public short DeleteINTL_FOREXAdditionalInfo(int f_nSegmentId ,
                                                    int f_nInstrumentType , 
                                                    int f_nFTCode ,
                                                    byte[] f_btExchangeSymbol)
        {
            string strIntlFOREXFwdAdditionalKey = "";
            CTickerPlantIntlFOREXAddditional objTickerPlantINTL_FOREXAdditionalInfo = new CTickerPlantIntlFOREXAddditional();

            if (-1 == CreateKey(
                                f_nSegmentId,
                                f_nInstrumentType,
                                f_nFTCode,
                                f_btExchangeSymbol,
                                ref strIntlFOREXFwdAdditionalKey))
            {
                return -1;
            }

            if (1 == IsKeyExist(strIntlFOREXFwdAdditionalKey))
            {
                objTickerPlantINTL_FOREXAdditionalInfo = (CTickerPlantIntlFOREXAddditional)
                                                                                  m_objINTL_FOREXAdditionalInfoHashtable[strIntlFOREXFwdAdditionalKey];
                // A key that maps to a null value stays in the table, and the method still returns
                // 0.
                if (objTickerPlantINTL_FOREXAdditionalInfo != null)
                {
                    m_objINTL_FOREXAdditionalInfoHashtable.Remove(strIntlFOREXFwdAdditionalKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the key as segment, instrument type, FTCode and symbol text joined by '|'. For
        /// example, segment 12, instrument type 2 and FTCode 501 give '12|2|501|' followed by the
        /// text that CCommonFunctions.RemoveTrailingNullChar returns for the symbol bytes. It
        /// returns 0 in every case.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                      int f_nInstrumentType,
                                      int f_nFTCode,
                                      byte[] f_btExchangeSymbol,
                                      ref string f_strIntlFOREXFwdAdditionalKey)
        {
            f_strIntlFOREXFwdAdditionalKey = f_nSegmentId.ToString() + "|" +
                                             f_nInstrumentType.ToString() + "|" +
                                             f_nFTCode.ToString() + "|" +
                                             CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString();

            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; callers compare against 1.
        /// </summary>
        private short IsKeyExist(string f_strINTL_FOREXAdditionalKey)
        {
            if (false == m_objINTL_FOREXAdditionalInfoHashtable.ContainsKey(f_strINTL_FOREXAdditionalKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Drops every stored record; objects already handed out by GetINTL_FOREXAdditionalDetail
        /// remain usable by their holders.
        /// </summary>
        public short CleanUp()
        {
            m_objINTL_FOREXAdditionalInfoHashtable.Clear();
            return 0;
        }
        
        /// <summary>
        /// Looks up the record for the FTCode and exchange symbol under segment 12 and instrument
        /// type 2, and returns the stored object itself through the ref argument. On a miss it
        /// returns -1 and leaves the argument as the caller passed it, so a caller can pre-load a
        /// default object.
        /// </summary>
        public short GetINTL_FOREXAdditionalDetail(int f_nFTCode,
                                                    byte[] f_btExchangeSymbol ,
                                                    ref CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional)
        {
            string strIntlFOREXFwdAdditionalKey = "";
            if (-1 == CreateKey(
                                12,
                                2,
                                f_nFTCode,
                                f_btExchangeSymbol,
                                ref strIntlFOREXFwdAdditionalKey))
            {
                return -1;
            }

            if (1 == IsKeyExist(strIntlFOREXFwdAdditionalKey))
            {
                f_objTickerPlantIntlFOREXAddditional = (CTickerPlantIntlFOREXAddditional)
                                                         m_objINTL_FOREXAdditionalInfoHashtable[strIntlFOREXFwdAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        public int GetDetailHashCount()
        {
            return m_objINTL_FOREXAdditionalInfoHashtable.Count;
        }

         /// <summary>
         /// Copies a feed additional-info struct field by field into an existing record, whose
         /// header object and byte arrays must already be allocated. It only fills the object;
         /// storing it takes a separate AddOrUpdateINTL_FOREXAdditionalDetail call.
         /// </summary>
         public short ConvertStructToClassInfo(tagInfoFeedIntlFOREXAdditionalInfo f_stInfoFeedIntlFOREXAdditionalInfo,
                                               CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional)
         {
             f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.SegmentId;
             f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
             f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
             // The message code is set to the fixed value 90015 instead of being copied from the
             // feed header.
             f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90015;
             f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
             // Buffer.BlockCopy copies exactly 12 bytes here and 21 bytes for each symbol below.
             // Source and destination arrays must be at least that long, or it throws
             // ArgumentException; a longer destination keeps its extra bytes.
             Buffer.BlockCopy(f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlFOREXAddditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
             f_objTickerPlantIntlFOREXAddditional.m_nFTCode = f_stInfoFeedIntlFOREXAdditionalInfo.FTCode;
             Buffer.BlockCopy(f_stInfoFeedIntlFOREXAdditionalInfo.Symbol, 0, f_objTickerPlantIntlFOREXAddditional.m_btSymbol, 0, 21);
             Buffer.BlockCopy(f_stInfoFeedIntlFOREXAdditionalInfo.ExchangeSymbol, 0, f_objTickerPlantIntlFOREXAddditional.m_btExchangeSymbol, 0, 21);
             f_objTickerPlantIntlFOREXAddditional.m_nPriceMultiplier = f_stInfoFeedIntlFOREXAdditionalInfo.PriceMultiplier;
             f_objTickerPlantIntlFOREXAddditional.m_nPrevLTP = f_stInfoFeedIntlFOREXAdditionalInfo.PrevLTP;
             f_objTickerPlantIntlFOREXAddditional.m_nPrevOpenPrice = f_stInfoFeedIntlFOREXAdditionalInfo.PrevOpenPrice;
             f_objTickerPlantIntlFOREXAddditional.m_nPrevHighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.PrevHighPrice;
             f_objTickerPlantIntlFOREXAddditional.m_nPrevLowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.PrevLowPrice;
             f_objTickerPlantIntlFOREXAddditional.m_nPrevClosePrice = f_stInfoFeedIntlFOREXAdditionalInfo.PrevClosePrice;
             f_objTickerPlantIntlFOREXAddditional.m_nPrevNoOfTrades = f_stInfoFeedIntlFOREXAdditionalInfo.PrevNoOfTrades;
             f_objTickerPlantIntlFOREXAddditional.m_nPrevTotalTradedQty = f_stInfoFeedIntlFOREXAdditionalInfo.PrevTotalTradedQty;
             f_objTickerPlantIntlFOREXAddditional.m_nPrevTotalTradeValue = f_stInfoFeedIntlFOREXAdditionalInfo.PrevTotalTradeValue;
             f_objTickerPlantIntlFOREXAddditional.m_nWeekTotalTradedQty = f_stInfoFeedIntlFOREXAdditionalInfo.WeekTotalTradedQty;
             f_objTickerPlantIntlFOREXAddditional.m_nWeekTotalTradeValue = f_stInfoFeedIntlFOREXAdditionalInfo.WeekTotalTradeValue;
             f_objTickerPlantIntlFOREXAddditional.m_nWeekClosePrice = f_stInfoFeedIntlFOREXAdditionalInfo.WeekClosePrice;
             f_objTickerPlantIntlFOREXAddditional.m_nWeekHighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.WeekHighPrice;
             f_objTickerPlantIntlFOREXAddditional.m_nWeekLowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.WeekLowPrice;
             f_objTickerPlantIntlFOREXAddditional.m_nMonthHighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.MonthHighPrice;
             f_objTickerPlantIntlFOREXAddditional.m_nMonthLowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.MonthLowPrice;
             // These extremes seed the values that the touchline overload later widens; a 0 here
             // turns off those updates for that field.
             f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighPrice;
             f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowPrice;
             f_objTickerPlantIntlFOREXAddditional.m_nLifeTimeHighPrice = f_stInfoFeedIntlFOREXAdditionalInfo.LifeTimeHighPrice;
             f_objTickerPlantIntlFOREXAddditional.m_nLifeTimeLowPrice = f_stInfoFeedIntlFOREXAdditionalInfo.LifeTimeLowPrice;
             // The feed's 52-week timestamps are kept as sent until a touchline moves the matching
             // extreme.
             f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighMsgTimeStamp;
             f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowMsgTimeStamp;
             return 0;
         }

    }  
}
