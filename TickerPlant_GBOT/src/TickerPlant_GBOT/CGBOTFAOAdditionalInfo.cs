/*
 * Keeps an in-memory table of GBOT FAO additional-info records, which hold 52-week, lifetime,
 * weekly, monthly and previous-session figures. Each record is keyed by a text key that CreateKey
 * builds from segment, instrument type, FT code, underlying, expiry, strike and option type.
 * ConvertStructToClassInfo fills a CTickerPlantGBOTFAOAdditionalInfo object from the feed struct,
 * and the first AddOrUpdateGBOTFAOAdditionalDetail overload stores such an object. The touchline
 * overload never adds entries; it only widens the stored 52-week and lifetime highs and lows of an
 * entry that is already present. Lookups and deletes rebuild the same key, so they find a record
 * only when every key field matches. Methods that return short use 0 for success and -1 when the
 * key build fails or the entry is missing.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;
 
namespace TickerPlant_GBOT
{
    class CGBOTFAOAdditionalInfo
      {
        /// <summary>
        /// Maps each CreateKey string to the stored CTickerPlantGBOTFAOAdditionalInfo reference,
        /// with one entry per key. A key that is already present is replaced through the indexer
        /// rather than passed to Add, because Add would throw on a duplicate.
        /// </summary>
        private Hashtable m_objGBOTFAOAdditionalInfoHashtable = new Hashtable();

        public CGBOTFAOAdditionalInfo()
         {
         }
        ///<summary>
        /// This function create / update cache structure sent by InfoFeedContact
        /// </summary>
        public short AddOrUpdateGBOTFAOAdditionalDetail(CTickerPlantGBOTFAOAdditionalInfo f_objTickerPlantGBOTFAOAdditionalInfo)
        {
            string tmpKey = "";

            // The key always uses segment 55 and instrument type 1 here, not the record's own
            // header values. For example, FT code 1234, underlying 10, expiry 1700000000, strike
            // 5000 and option type bytes reading CE give "55|1|1234|10|1700000000|5000|CE".
            if(-1 == CreateKey(
                             55,
                             1,
                             f_objTickerPlantGBOTFAOAdditionalInfo.m_nFTCode,
                             f_objTickerPlantGBOTFAOAdditionalInfo.m_nIdentifierOfTheUnderlying,
                             f_objTickerPlantGBOTFAOAdditionalInfo.m_nExpiryDate,
                             f_objTickerPlantGBOTFAOAdditionalInfo.m_nStrikePrice, 
                             f_objTickerPlantGBOTFAOAdditionalInfo.m_btOptionType,
                            ref tmpKey))
            {
                CErrorLog.WriteLog("GBOTFAOAdditionalInfo.cs", "AddOrUpdateGBOTFAOAdditionalDetail()", "CreateKey() Failed.", 40);
                return -1;
            }
           
            // For an existing key the new object replaces the old one outright; no fields are
            // merged, so figures held only in the old object are lost from the table.
            if ( 1 == IsKeyExist(tmpKey))
            {
                m_objGBOTFAOAdditionalInfoHashtable[tmpKey] = f_objTickerPlantGBOTFAOAdditionalInfo;
             }
            else
            {
                m_objGBOTFAOAdditionalInfoHashtable.Add(tmpKey , f_objTickerPlantGBOTFAOAdditionalInfo);
            }
            return 0;        
        }
        
        ///<summary>
        ///This Function is used to update the 52 week and life time high / low of an existing GBOTFAO Additional Info from a touchline
        ///</summary>

        public short AddOrUpdateGBOTFAOAdditionalDetail(tagInfoFeedGBOTFAOTouchline f_stInfoFeedGBOTFAOTouchline)
        {
            string tmpKey = "";
            CTickerPlantGBOTFAOAdditionalInfo objTickerPlantGBOTFAOAdditionalInfo;

            // Uses the same 55 and 1 as the first overload. A touchline therefore reaches a stored
            // record only when its FT code, underlying, expiry, strike and option type all match
            // that record.
            if (-1 == CreateKey(
                             55,
                             1,
                             f_stInfoFeedGBOTFAOTouchline.FTCode,
                             f_stInfoFeedGBOTFAOTouchline.IdentifierOfTheUnderlying,
                             f_stInfoFeedGBOTFAOTouchline.ExpiryDate,
                             f_stInfoFeedGBOTFAOTouchline.StrikePrice,
                             f_stInfoFeedGBOTFAOTouchline.OptionType,
                            ref tmpKey))
            {
                CErrorLog.WriteLog("GBOTFAOAdditionalInfo.cs", "AddOrUpdateGBOTFAOAdditionalDetail()", "CreateKey() Failed.", 40);
                return -1;
            }

            if (1 == IsKeyExist(tmpKey))
            {
                // The cast yields the reference held in the table, so the changes below act on the
                // cached record directly and nothing needs to be stored back.
                objTickerPlantGBOTFAOAdditionalInfo = (CTickerPlantGBOTFAOAdditionalInfo)
                                                               m_objGBOTFAOAdditionalInfoHashtable[tmpKey] ;
                //52 Week High Low
                if (f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice > 0)
                {
                    // A stored high of 0 is never raised, so a record that arrived with a 0
                    // 52-week high keeps 0. Otherwise the high only moves up: a stored 1500 with a
                    // touchline high of 1600 becomes 1600, while a touchline high of 1400 leaves
                    // 1500.
                    if ((objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice) != 0 && (objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice))
                    {
                        objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice;
                    }

                    // The lifetime high follows the same rule, checked independently of the
                    // 52-week high.
                    if ((objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeHighPrice) != 0 && objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice)
                    {
                        objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice;
                    }
                }
                
                // Touchline lows of zero or below are ignored, so an empty low never pulls the
                // stored lows down to 0.
                if (f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice > 0)
                {
                    // Lows only move down, and a stored 0 stays 0. For example, a stored 900 with
                    // a touchline low of 850 becomes 850.
                    if ((objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice) != 0 && (objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice))
                    {
                        objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice;
                    }

                    if ((objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeLowPrice) != 0 && objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice)
                    {
                        objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice;
                    }
                }
                return 0;
            }
            else
            {

                // No record is created from a touchline; a missing key just returns -1.
                return -1;
             }
            
        }

        /// <summary>
        /// Delete from cache structure of GBOT FAO Additional Info
        /// </summary>

        public short DeleteGBOTFAOAdditionalInfo( int f_nSegmentId,
                                int f_nInstrumentType,
                                int f_nFTCode,
                                int f_nIdentifierOfTheUnderlying,
                                 int f_nExpiryDate,
                                int f_nStrikePrice,
                                byte[] f_btOptionType)
        {
            string tmpKey = "";
            CTickerPlantGBOTFAOAdditionalInfo tmpTickerPlantGBOTFAOAdditionalInfo = new CTickerPlantGBOTFAOAdditionalInfo();
            // Unlike the add and get methods, this uses the caller's segment and instrument type
            // in the key. A record added by those methods is found only when the caller passes 55
            // and 1.
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref  tmpKey))
            {
                CErrorLog.WriteLog("GBOTFAOAdditionalInfo.cs", " DeleteGBOTFAOAdditionalInfo()", " CreateKey() Failed.", 40);
                return -1;
            }

            if (1 == IsKeyExist(tmpKey))
            {
                tmpTickerPlantGBOTFAOAdditionalInfo = (CTickerPlantGBOTFAOAdditionalInfo)
                                                               m_objGBOTFAOAdditionalInfoHashtable[tmpKey];
                // A key stored with a null value stays in the table, and the method still returns
                // 0.
                if (tmpTickerPlantGBOTFAOAdditionalInfo != null)
                {
                    m_objGBOTFAOAdditionalInfoHashtable.Remove(tmpKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Joins the seven fields with '|' in the given order. The separator keeps FT code 12 with
        /// underlying 34 ("12|34") apart from FT code 123 with underlying 4 ("123|4"). The option
        /// type text comes from CCommonFunctions.RemoveTrailingNullChar applied to the option
        /// bytes.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                        int f_nInstrumentType,
                                        int f_nFTCode,
                                        int f_nIdentifierOfTheUnderlying,
                                       int f_nExpiryDate,
                                      int f_nStrikePrice,
                                       byte[] f_btOptionType,        
                                      ref string f_strGBOTFAOTouchlineKey)
        {
           
            f_strGBOTFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' +  f_nIdentifierOfTheUnderlying.ToString() + '|' 
                + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString()  + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        ///<summary>
        /// Check whether the GBOT FAO cache detail exist or not
        ///</summary>

        private short IsKeyExist(string f_strGBOTFAOAdditionalKey)
        {
            // Returns 1 when the key is present and 0 when it is not; callers compare the result
            // against 1.
            if (!m_objGBOTFAOAdditionalInfoHashtable.ContainsKey(f_strGBOTFAOAdditionalKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }

        }
        ///<summary>
        ///This Function is used to clear Hashtable
        ///</summary>
        public short CleanUp()
        {
          // Removes every entry at once, after which GetDetailHashCount returns 0. References that
          // callers already obtained from GetGBOTFAOAdditionalDetail still point at their objects.
          m_objGBOTFAOAdditionalInfoHashtable.Clear();
          return 0;
        }

        ///<summary>
        ///This Function is used to get GBOTFAO Additional Info detail of particular FT Code
        ///</summary>
        public short GetGBOTFAOAdditionalDetail(int f_nSegmentId,
                                        int f_nInstrumentType,
                                        int f_nFTCode,
                                        int f_nIdentifierOfTheUnderlying,
                                       int f_nExpiryDate,
                                      int f_nStrikePrice,
                                       byte[] f_btOptionType,
                                      ref CTickerPlantGBOTFAOAdditionalInfo f_objTickerPlantGBOTFAOAdditionalInfo)
        {
            string tmpKey  ="";
             
            // f_nSegmentId and f_nInstrumentType are not used here. The key is built with 55 and
            // 1, as in the add methods, so lookups read the same keys those methods write.
            if (-1 == CreateKey(55, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref tmpKey))
            {
                CErrorLog.WriteLog("GBOTFAOAdditionalInfo.cs", " GetGBOTFAOAdditionalDetail()", " CreateKey() Failed.", 40);
                return -1;
            }

            if (1 == IsKeyExist(tmpKey))
            {
               // Hands back the cached reference itself, so changes the caller makes to it alter
               // the stored record. On a miss, the ref argument keeps whatever it held before.
               f_objTickerPlantGBOTFAOAdditionalInfo = (CTickerPlantGBOTFAOAdditionalInfo)
                                                              m_objGBOTFAOAdditionalInfoHashtable[tmpKey];
            }
            else
              {
                return -1;
               }
               return 0;
           }
        ///<summary>
        ///Number Of GBOT FAO Additional Info Detail count.
        ///</summary>
        public int GetDetailHashCount()
        {
            // Counts keys, including any stored with a null value.
            return m_objGBOTFAOAdditionalInfoHashtable.Count;
        }
        

        /// <summary>
        /// This function used to convert structure ot class information
        /// </summary>

        public short ConvertStructToClassInfo(tagInfoFeedGBOTFAOAdditionalInfo f_stInfoFeedGBOTFAOAdditionalInfo, CTickerPlantGBOTFAOAdditionalInfo f_objTickerPlantGBOTFAOAdditionalInfo)
        {

            // Copies header and data fields one by one into an existing object. Its byte arrays
            // must already exist, because BlockCopy writes into m_btMsgVersion, m_btOptionType and
            // m_btSymbol rather than creating them.
            f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGBOTFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGBOTFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGBOTFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CGBOTConstants.TerminalGBOTAdditionalMsgTypes.INFOFEED_USER_GBOT_FAO_ADDITIONAL_INFO_MSG_CODE;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGBOTFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies exactly 12 bytes. If either version array is shorter, Buffer.BlockCopy throws
            // ArgumentException and none of the fields after this line are filled.
            Buffer.BlockCopy(f_stInfoFeedGBOTFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);//MsgVersion
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nFTCode = f_stInfoFeedGBOTFAOAdditionalInfo.FTCode;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nInstrumentIdentifier = f_stInfoFeedGBOTFAOAdditionalInfo.InstrumentIdentifier;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nIdentifierOfTheUnderlying = f_stInfoFeedGBOTFAOAdditionalInfo.IdentifierOfTheUnderlying;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nExpiryDate = f_stInfoFeedGBOTFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nStrikePrice = f_stInfoFeedGBOTFAOAdditionalInfo.StrikePrice;
            // Copies 3 bytes of option type and 16 bytes of symbol, with the same length
            // requirement on both source and destination arrays. These option bytes are what
            // CreateKey later turns into the last part of the key.
            Buffer.BlockCopy(f_stInfoFeedGBOTFAOAdditionalInfo.OptionType, 0, f_objTickerPlantGBOTFAOAdditionalInfo.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedGBOTFAOAdditionalInfo.Symbol, 0, f_objTickerPlantGBOTFAOAdditionalInfo.m_btSymbol, 0, 16);
            // These 52-week and lifetime highs and lows are the values the touchline overload
            // later compares against. Any of them copied in as 0 will never be updated by
            // touchlines.
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice               = f_stInfoFeedGBOTFAOAdditionalInfo.Week52HighPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice                = f_stInfoFeedGBOTFAOAdditionalInfo.Week52LowPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeHighPrice             = f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeLowPrice              = f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevOpenInterest              = f_stInfoFeedGBOTFAOAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradedQty            = f_stInfoFeedGBOTFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradeValue           = f_stInfoFeedGBOTFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevHighPrice                 = f_stInfoFeedGBOTFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevLowPrice                  = f_stInfoFeedGBOTFAOAdditionalInfo.PrevLowPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevOpenPrice                 = f_stInfoFeedGBOTFAOAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradeValue           = f_stInfoFeedGBOTFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradedQty            = f_stInfoFeedGBOTFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nMonthHighPrice                = f_stInfoFeedGBOTFAOAdditionalInfo.MonthHighPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nMonthLowPrice                 = f_stInfoFeedGBOTFAOAdditionalInfo.MonthLowPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekHighPrice                 = f_stInfoFeedGBOTFAOAdditionalInfo.WeekHighPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekLowPrice                  = f_stInfoFeedGBOTFAOAdditionalInfo.WeekLowPrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekClosePrice                = f_stInfoFeedGBOTFAOAdditionalInfo.WeekClosePrice;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekTotalTradedQty            = f_stInfoFeedGBOTFAOAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekTotalTradeValue           = f_stInfoFeedGBOTFAOAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevATP                       = f_stInfoFeedGBOTFAOAdditionalInfo.PrevATP;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevWAP                       = f_stInfoFeedGBOTFAOAdditionalInfo.PrevWAP;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevLTP                       = f_stInfoFeedGBOTFAOAdditionalInfo.PrevLTP;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nPriceMultiplier               = f_stInfoFeedGBOTFAOAdditionalInfo.PriceMultiplier;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeHighMsgTimeStamp      = f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeHighMsgTimeStamp;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeLowMsgTimeStamp       = f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeLowMsgTimeStamp;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekHighMsgTimeStamp          = f_stInfoFeedGBOTFAOAdditionalInfo.WeekHighMsgTimeStamp;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekLowMsgTimeStamp           = f_stInfoFeedGBOTFAOAdditionalInfo.WeekLowMsgTimeStamp;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp        = f_stInfoFeedGBOTFAOAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp         = f_stInfoFeedGBOTFAOAdditionalInfo.Week52LowMsgTimeStamp;  
            return 0;
        }  
    }
}   
