/*
 * Holds the outer level of the touchline cache and also turns incoming feed structs into the
 * ticker-plant message class. ConvertStructToClassInfo fills a CTickerPlantGeneralFeedTouchline
 * from a tagInfoFeedGeneralFeedTouchline. AddOrUpdateGeneralFeedTouchlineInfo then files that
 * object under a segment, instrument type and FT code key, and each key owns a
 * CGeneralFeedTouchlineDetail that splits its entries further by symbol. Reads and deletes walk
 * the same two levels: the outer key finds the detail, and the detail's longer key, which adds the
 * symbol, finds the touchline. A delete removes the outer entry once its detail is empty, and
 * CleanUp empties both levels.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using TickerPlant_Common;

namespace TickerPlant_GeneralFeed
{
	/// Summary description for CGeneralFeedTouchlineInfo.
    public class CGeneralFeedTouchlineInfo
    {
        #region Private Member Variables

        /// <summary>
        /// Outer table from the three-part key to a CGeneralFeedTouchlineDetail. One detail
        /// collects every symbol that shares a segment, instrument type and FT code, and only that
        /// type is ever added here.
        /// </summary>
        private Hashtable m_objGeneralFeedTouchlineInfoHashtable = new Hashtable();
 
        #endregion Private Member Variables

        #region Public Methods
        /// <summary>
        /// Copies the feed struct into the caller's object field by field and always returns 0. The
        /// header and OHLC sub-objects are written through, not created, so they must already exist
        /// on the target or a NullReferenceException is thrown.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGeneralFeedTouchline f_stInfoFeedGeneralFeedTouchline,
                                              CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline)
        {
             /// Update TickerPlantMsgHeader
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGeneralFeedTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGeneralFeedTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGeneralFeedTouchline.InfoFeedMsgHeader.MsgCategory;
                // The message code is always set to GENERAL_FEED_TOUCHLINE, whatever the struct's
                // header holds. Segment, instrument type, category, length and timestamp are
                // carried over unchanged.
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)TICKER_PLANT_MESSAGE_CODES.GENERAL_FEED_TOUCHLINE;
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGeneralFeedTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGeneralFeedTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                // MsgVersion is copied only when it is present; when it is null, m_btMsgVersion
                // keeps its earlier bytes. The copy moves 11 bytes, so both arrays must hold at
                // least 11 or Buffer.BlockCopy throws ArgumentException.
                if(null != f_stInfoFeedGeneralFeedTouchline.InfoFeedMsgHeader.MsgVersion)
                {
                    System.Buffer.BlockCopy(f_stInfoFeedGeneralFeedTouchline.InfoFeedMsgHeader.MsgVersion, 0,
                                   f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
                }
                /// Update TickerPlantGeneralFeedTouchline
                f_objTickerPlantGeneralFeedTouchline.m_nAskPrice = f_stInfoFeedGeneralFeedTouchline.AskPrice;
                f_objTickerPlantGeneralFeedTouchline.m_nAskVolume = f_stInfoFeedGeneralFeedTouchline.AskVolume;
                f_objTickerPlantGeneralFeedTouchline.m_nAskYield = f_stInfoFeedGeneralFeedTouchline.AskYield;
                f_objTickerPlantGeneralFeedTouchline.m_nBidPrice = f_stInfoFeedGeneralFeedTouchline.BidPrice;
                f_objTickerPlantGeneralFeedTouchline.m_nBidVolume = f_stInfoFeedGeneralFeedTouchline.BidVolume;
                f_objTickerPlantGeneralFeedTouchline.m_nBidYield = f_stInfoFeedGeneralFeedTouchline.BidYield;
                f_objTickerPlantGeneralFeedTouchline.m_nCouponRate = f_stInfoFeedGeneralFeedTouchline.CouponRate;
                // The FT code set here is what AddOrUpdateGeneralFeedTouchlineInfo later uses in
                // both the outer key and the detail key.
                f_objTickerPlantGeneralFeedTouchline.m_nFTCode = f_stInfoFeedGeneralFeedTouchline.FTCode;
                f_objTickerPlantGeneralFeedTouchline.m_nLastTradedPrice = f_stInfoFeedGeneralFeedTouchline.LastTradedPrice;
                f_objTickerPlantGeneralFeedTouchline.m_nLastTradedTime = f_stInfoFeedGeneralFeedTouchline.LastTradedTime;
                f_objTickerPlantGeneralFeedTouchline.m_nLastTradedVolume = f_stInfoFeedGeneralFeedTouchline.LastTradedVolume;
                f_objTickerPlantGeneralFeedTouchline.m_nLastTradeYield = f_stInfoFeedGeneralFeedTouchline.LastTradeYield;
                f_objTickerPlantGeneralFeedTouchline.m_nLastUpdateTime = f_stInfoFeedGeneralFeedTouchline.LastUpdateTime;
                f_objTickerPlantGeneralFeedTouchline.m_nMaturityDate = f_stInfoFeedGeneralFeedTouchline.MaturityDate;
                f_objTickerPlantGeneralFeedTouchline.m_nMidYield = f_stInfoFeedGeneralFeedTouchline.MidYield;
                f_objTickerPlantGeneralFeedTouchline.m_nMsgSequenceNo = f_stInfoFeedGeneralFeedTouchline.MsgSequenceNo;
                f_objTickerPlantGeneralFeedTouchline.m_nNetChange = f_stInfoFeedGeneralFeedTouchline.NetChange;
                f_objTickerPlantGeneralFeedTouchline.m_nOpenInterest = f_stInfoFeedGeneralFeedTouchline.OpenInterest;
                f_objTickerPlantGeneralFeedTouchline.m_nPercentNetChange = f_stInfoFeedGeneralFeedTouchline.PercentNetChange;
                f_objTickerPlantGeneralFeedTouchline.m_nPreviousClosePrice = f_stInfoFeedGeneralFeedTouchline.PreviousClosePrice;
                f_objTickerPlantGeneralFeedTouchline.m_nPreviousCloseYield = f_stInfoFeedGeneralFeedTouchline.PreviousCloseYield;
                f_objTickerPlantGeneralFeedTouchline.m_nPrevOpenInterest = f_stInfoFeedGeneralFeedTouchline.PrevOpenInterest;
                f_objTickerPlantGeneralFeedTouchline.m_nPriceMultiplier = f_stInfoFeedGeneralFeedTouchline.PriceMultiplier;
                f_objTickerPlantGeneralFeedTouchline.m_nTotalTradedVolume = f_stInfoFeedGeneralFeedTouchline.TotalTradedVolume;
                f_objTickerPlantGeneralFeedTouchline.m_nWeek52High = f_stInfoFeedGeneralFeedTouchline.Week52High;
                f_objTickerPlantGeneralFeedTouchline.m_nWeek52Low = f_stInfoFeedGeneralFeedTouchline.Week52Low;
                f_objTickerPlantGeneralFeedTouchline.m_nWeightedAveragePrice = f_stInfoFeedGeneralFeedTouchline.WeightedAveragePrice;
                f_objTickerPlantGeneralFeedTouchline.m_nWeightedAverageYield = f_stInfoFeedGeneralFeedTouchline.WeightedAverageYield;

                // The OHLC prices go into the nested m_objTickerPlantGeneralFeedOHLC object rather
                // than onto the touchline itself.
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nClosePrice = f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.ClosePrice;
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nHighPrice = f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.HighPrice;
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nLowPrice = f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.LowPrice;
                f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nOpenPrice = f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.OpenPrice;
                
                // Source, Symbol and Tenor are copied with fixed byte counts of 21, 26 and 21 and
                // no null check. Each source and target array must therefore be non-null and at
                // least that long, or Buffer.BlockCopy throws. Symbol is the field the detail
                // level turns into the last part of its key.
                System.Buffer.BlockCopy(f_stInfoFeedGeneralFeedTouchline.Source, 0,
                               f_objTickerPlantGeneralFeedTouchline.m_btSource, 0, 21);
                System.Buffer.BlockCopy(f_stInfoFeedGeneralFeedTouchline.Symbol, 0,
                               f_objTickerPlantGeneralFeedTouchline.m_btSymbol, 0, 26);
                System.Buffer.BlockCopy(f_stInfoFeedGeneralFeedTouchline.Tenor, 0,
                               f_objTickerPlantGeneralFeedTouchline.m_btTenor, 0, 21);
                

            return 0;
        }

        /// <summary>
        /// Finds or creates the detail for the outer key and hands the touchline to its
        /// UpdateGeneralFeedTouchlineDetail. The detail builds its own key from the same instrument
        /// type plus the symbol. Returns -1 only when CreateKey reports -1, and 0 after handing the
        /// touchline to the detail.
        /// </summary>
        public short AddOrUpdateGeneralFeedTouchlineInfo(CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline, 
                                           int f_nInstrumentType)
        {
            string strGeneralFeedTouchlineKey = "";
            
            // create Hash Key
            if (-1 == CreateKey
                (
                 (int)ENUM_SEGMENT_ID.GENERAL_FEED,
                 (int)f_nInstrumentType,
                 (int)f_objTickerPlantGeneralFeedTouchline.m_nFTCode,
                 ref strGeneralFeedTouchlineKey
                 )
              )
            {
                CErrorLog.WriteLog("GeneralFeedTouchlineInfo.cs", "AddOrUpdateGeneralFeedTouchlineInfo()",
                                "CreateKey() Failed.", (short)DictTklErrors.CreateKeyFailed);
                return -1;
            }
            CGeneralFeedTouchlineDetail objGeneralFeedTouchlineDetail;
            // The outer key leaves out the symbol, so touchlines for different symbols with the
            // same FT code share one detail and land in this branch.
            if ((int)EXIST.YES == (int)IsKeyExist(strGeneralFeedTouchlineKey))
            {
                objGeneralFeedTouchlineDetail = (CGeneralFeedTouchlineDetail)
                                        m_objGeneralFeedTouchlineInfoHashtable[strGeneralFeedTouchlineKey];
                if (null != objGeneralFeedTouchlineDetail)
                {
                    objGeneralFeedTouchlineDetail.
                        UpdateGeneralFeedTouchlineDetail(f_objTickerPlantGeneralFeedTouchline, f_nInstrumentType);
                }
            }
            else
            {
                // A new detail receives its first touchline before Add. Add is reached only after
                // IsKeyExist reported NO, which keeps Hashtable from throwing on a duplicate key.
                objGeneralFeedTouchlineDetail = new CGeneralFeedTouchlineDetail();
                if (null != objGeneralFeedTouchlineDetail)
                {
                    objGeneralFeedTouchlineDetail.
                        UpdateGeneralFeedTouchlineDetail(f_objTickerPlantGeneralFeedTouchline, f_nInstrumentType);

                    m_objGeneralFeedTouchlineInfoHashtable.Add(strGeneralFeedTouchlineKey, objGeneralFeedTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the outer key from segment, instrument type and FT code joined with
        /// KEY_DELIMITER, without the symbol. For example, 5, 2 and 101 give
        /// 5&lt;d&gt;2&lt;d&gt;101, while the detail key for the same touchline becomes
        /// 5&lt;d&gt;2&lt;d&gt;101&lt;d&gt;S. Returns 0.
        /// </summary>
        public static short CreateKey
                ( 
                 int f_nSegmentId,
                 int f_nInstrumentType,
                 int f_nFTCode,
                 ref string f_strGeneralFeedTouchlineKey
                )
        {
            f_strGeneralFeedTouchlineKey = f_nSegmentId.ToString() + (char)DictionaryManagerConstants.KEY_DELIMITER +
                                           f_nInstrumentType.ToString() + (char)DictionaryManagerConstants.KEY_DELIMITER +
                                           f_nFTCode.ToString();
            
            return 0;
        }

        /// <summary>
        /// Returns EXIST.YES or EXIST.NO as a short. Callers cast both sides to int before
        /// comparing.
        /// </summary>
        private short IsKeyExist(string f_strGeneralFeedTouchlineKey)
        {
            if (m_objGeneralFeedTouchlineInfoHashtable.ContainsKey(f_strGeneralFeedTouchlineKey))
            {
                return (int)EXIST.YES;
            }

            return (int)EXIST.NO;
        }

        /// <summary>
        /// Reads in two steps. The outer key finds the detail, then the detail's
        /// GetGeneralFeedTouchlineDetail finds the symbol and copies into
        /// f_objTickerPlantGeneralFeedTouchline. Returns -1 when either level has no entry or the
        /// copy reports -1, otherwise 0.
        /// </summary>
        public short GetGeneralFeedTouchlineInfo(
                                    int f_nInstrumentType,
                                    int f_nFTCode,
                                    byte[] f_btSymbol,
                                    CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline
                                    )
        {
            string strGeneralFeedTouchlineKey = "";

            // initialize the out parameters
            CGeneralFeedTouchlineDetail objGeneralFeedTouchlineDetail = new CGeneralFeedTouchlineDetail();
            
            // create Hash Key
            if (-1 == CreateKey
                (
                 (int)ENUM_SEGMENT_ID.GENERAL_FEED,
                 (int)f_nInstrumentType,
                 (int)f_nFTCode,
                 ref strGeneralFeedTouchlineKey
                 )
              )
            {
                CErrorLog.WriteLog("GeneralFeedTouchlineInfo.cs", "GetGeneralFeedTouchlineInfo()", 
                        "CreateKey() Failed.", 
                        (short)DictTklErrors.CreateKeyFailed);
                return -1;
            }

            

            if ((int)EXIST.YES == (int)IsKeyExist(strGeneralFeedTouchlineKey))
            {
                objGeneralFeedTouchlineDetail = (CGeneralFeedTouchlineDetail)
                                        m_objGeneralFeedTouchlineInfoHashtable[strGeneralFeedTouchlineKey];

                
                if (null != objGeneralFeedTouchlineDetail)
                {
                    // Instrument type and FT code are passed down again because the detail
                    // rebuilds its full key from them plus the symbol, rather than reusing the
                    // outer key.
                    if (-1 == objGeneralFeedTouchlineDetail.GetGeneralFeedTouchlineDetail(
                                             f_nInstrumentType, f_nFTCode, f_btSymbol, f_objTickerPlantGeneralFeedTouchline))
                    {
                        return -1;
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
        /// Removes one symbol's touchline. Returns -1 when the outer key is missing or the detail
        /// has no entry for that symbol, and in that case the outer table is left unchanged.
        /// </summary>
        public short DeleteGeneralFeedTouchlineInfo
                (
                 int f_nInstrumentType,
                 int f_nFTCode,
                 byte[] f_btSymbol
                )
        {
            string strGeneralFeedTouchlineKey = "";

            // create Hash Key
            if (-1 == CreateKey
                (
                 (int)ENUM_SEGMENT_ID.GENERAL_FEED,
                 (int)f_nInstrumentType,
                 (int)f_nFTCode,
                 ref strGeneralFeedTouchlineKey
                 )
              )
            {
                CErrorLog.WriteLog("GeneralFeedTouchlineInfo.cs", "DeleteGeneralFeedTouchlineInfo()", 
                            "CreateKey() Failed.", (short)DictTklErrors.CreateKeyFailed);
                return -1;
            }

            if ((int)EXIST.YES == (int)IsKeyExist(strGeneralFeedTouchlineKey))
            {
                CGeneralFeedTouchlineDetail objGeneralFeedTouchlineDetail = (CGeneralFeedTouchlineDetail)
                                        m_objGeneralFeedTouchlineInfoHashtable[strGeneralFeedTouchlineKey];
               
                if (null != objGeneralFeedTouchlineDetail)
                {
                    if (-1 == objGeneralFeedTouchlineDetail.
                               DeleteGeneralFeedTouchlineDetail(f_nInstrumentType, f_nFTCode, f_btSymbol))
                    {
                        return -1;
                    }
                    // Removing an emptied detail leaves the outer table with no keys that hold
                    // zero symbols. IsKeyExist then reports NO for that key, so a later add starts
                    // a fresh detail.
                    if (0 == objGeneralFeedTouchlineDetail.GetDetailHashCount())
                    {
                        m_objGeneralFeedTouchlineInfoHashtable.Remove(strGeneralFeedTouchlineKey);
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
        /// Clears every detail first, then the outer table, and returns 0. The instance can be used
        /// again afterwards.
        /// </summary>
        public short CleanUp()
        {

            CGeneralFeedTouchlineDetail objGeneralFeedTouchlineDetail;
            IDictionaryEnumerator objDictEnum = m_objGeneralFeedTouchlineInfoHashtable.GetEnumerator();

            while (objDictEnum.MoveNext())
            {
                objGeneralFeedTouchlineDetail = (CGeneralFeedTouchlineDetail)objDictEnum.Value;
                objGeneralFeedTouchlineDetail.CleanUp();
            }
            
            // Clear comes after the loop because changing the Hashtable while its enumerator is
            // active makes the next MoveNext throw InvalidOperationException.
            m_objGeneralFeedTouchlineInfoHashtable.Clear();

            return 0;
        }
        /// <summary>
        /// Description	:	This function queries the Dictionary_Handler for the record specified in the function argument.
        ///    Pseudo
        ///    Code		:	<ol>
        ///						<li>
        ///						Check if the given key is present in the dictionary history 
        ///      			</li>
        ///					</ol>
        /// 
        /// General		:	Success__:0.  Failure___:-1 
        ///  </summary>

        public short GetGeneralFeedTouchlineRecord
                    ( 
                     int f_nInstrumentType,
                     int f_nFTCode,
                     byte[] f_btSymbol,
                     CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline
                    )
        {
            // Follows the same two-level path as GetGeneralFeedTouchlineInfo. Besides the
            // outer-key check in the summary above, the result also depends on the detail's symbol
            // lookup and copy: -1 if either one is missing or fails, 0 otherwise.
            string strGeneralFeedTouchlineKey = "";

            // initialize the out parameters
            CGeneralFeedTouchlineDetail objGeneralFeedTouchlineDetail = new CGeneralFeedTouchlineDetail();
            
            // create Hash Key
            if (-1 == CreateKey
                (
                    (int)ENUM_SEGMENT_ID.GENERAL_FEED,
                    (int)f_nInstrumentType,
                    (int)f_nFTCode,
                    ref strGeneralFeedTouchlineKey
                 )
              )
            {
                CErrorLog.WriteLog("GeneralFeedTouchlineInfo.cs", "GetGeneralFeedCPTouchlineRecord()", 
                        "CreateKey() Failed.", (short)DictTklErrors.CreateKeyFailed);
                return -1;
            }
            // An absent outer key returns -1 without writing to CErrorLog, unlike a CreateKey
            // failure, so a miss is treated as an ordinary result.
            if ((int)EXIST.YES == (int)IsKeyExist(strGeneralFeedTouchlineKey))
            {
                    objGeneralFeedTouchlineDetail = (CGeneralFeedTouchlineDetail)
                                            m_objGeneralFeedTouchlineInfoHashtable[strGeneralFeedTouchlineKey];

                    if (null != objGeneralFeedTouchlineDetail)
                    {
                        // The symbol and the caller's object go to the detail, which writes into
                        // f_objTickerPlantGeneralFeedTouchline only when the full key is found.
                        if (-1 == objGeneralFeedTouchlineDetail.
                     GetGeneralFeedTouchlineDetail(
                     f_nInstrumentType,
                     f_nFTCode,
                     f_btSymbol,
                     f_objTickerPlantGeneralFeedTouchline
                    ))
                        {
                            return -1;
                        }
                    }
                
            }
            else
            {
                return -1;
            }
            
            return 0;
        }

        #endregion Public Methods
    }
}
