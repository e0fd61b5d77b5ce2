/*
 * Stores FAO touchlines in two levels. An outer Hashtable keyed by segment 46, instrument type 3
 * and FT code holds one CICEEUROPEFAOTouchlineDetail per FT code, and each detail holds one record
 * per exchange symbol. ConvertStructToClassInfo copies a feed struct into a
 * CTickerPlantICEFuturesTouchline, and that object's m_nFTCode and m_btExchangeSymbol then decide
 * where UpdateICEEUROPEFAOTouchlineInfo stores it. Reads and deletes take the FT code and symbol
 * separately and walk both levels, and a delete that empties a group also removes the group.
 * CleanUp empties every group before it clears the outer table.
 */
using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICEEUROPEFAOTouchlineInfo
    {
        /// <summary>
        /// Maps 46|3|FT code, for example 46|3|1234, to the CICEEUROPEFAOTouchlineDetail that holds
        /// each symbol record stored for that FT code.
        /// </summary>
        Hashtable m_objICEEUROPEFAOTouchlineInfoHashtable = new Hashtable();

        public short AddOrUpdateICEEUROPEFAOTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICEEUROPEFAOTouchlineKey = "";

            CICEEUROPEFAOTouchlineDetail objICEEUROPEFAOTouchlineDetail;

            // Only the FT code goes into this key. The exchange symbol is resolved one level down,
            // inside the detail table.
            if (-1 == CreateKey(46, 3,
                                    f_objTickerPlantICEFuturesTouchline.m_nFTCode, ref strICEEUROPEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " AddOrUpdateICEFAOTouchlineInfo()", 
                                    "CreateKey() Failed.", 31);
                return -1;
            }

            if (1 == IsKeyExist(strICEEUROPEFAOTouchlineKey))
            {
                // For an existing group, the detail table adds or updates the symbol record, so a
                // new symbol for a known FT code joins the existing group rather than creating a
                // second one.
                objICEEUROPEFAOTouchlineDetail = (CICEEUROPEFAOTouchlineDetail)m_objICEEUROPEFAOTouchlineInfoHashtable[strICEEUROPEFAOTouchlineKey];
                if (null != objICEEUROPEFAOTouchlineDetail)
                {
                    objICEEUROPEFAOTouchlineDetail.UpdateICEEUROPEFAOTouchlineDetail(f_objTickerPlantICEFuturesTouchline);
                }
            }
            else
            {
                // For the first record under this FT code, a new group is filled before it is
                // added, so this path never inserts an empty group.
                objICEEUROPEFAOTouchlineDetail = new CICEEUROPEFAOTouchlineDetail();
                if (null != objICEEUROPEFAOTouchlineDetail)
                {
                    objICEEUROPEFAOTouchlineDetail.UpdateICEEUROPEFAOTouchlineDetail(f_objTickerPlantICEFuturesTouchline);
                    m_objICEEUROPEFAOTouchlineInfoHashtable.Add(strICEEUROPEFAOTouchlineKey, objICEEUROPEFAOTouchlineDetail);
                }
            }

            return 0;
        }
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strICEEUROPEFAOTouchlineKey)
        {
            // Example: segment 46, type 3 and FT code 1234 give 46|3|1234. The key has no symbol
            // part.
            f_strICEEUROPEFAOTouchlineKey = f_nSegmentId.ToString() + "|"
                                    + f_nInstrumentType.ToString() + "|"
                                    + f_nFTCode.ToString();
            return 0;
        }
        private short IsKeyExist(string f_strICEEUROPEFAOTouchlineKey)
        {
            // Returns 1 when the FT code group exists and 0 when it does not.
            if (!m_objICEEUROPEFAOTouchlineInfoHashtable.ContainsKey(f_strICEEUROPEFAOTouchlineKey))
            {
                return 0;
            }
            return 1;
        }
        public short GetICEEUROPEFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICEEUROPEFAOTouchlineKey = "";
            CICEEUROPEFAOTouchlineDetail objICEEUROPEFAOTouchlineDetail = new CICEEUROPEFAOTouchlineDetail();

            if (-1 == CreateKey(46, 3, f_nFTCode, ref strICEEUROPEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " GetICEFAOTouchlineInfo()",  
                                    "CreateKey() Failed.", 31);
                return -1;
            }

            // A lookup has to hit at both levels. It returns -1 if the FT code has no group, and
            // it passes back -1 from the detail table if the symbol is not in that group.
            if (1 == IsKeyExist(strICEEUROPEFAOTouchlineKey))
            {
                objICEEUROPEFAOTouchlineDetail = (CICEEUROPEFAOTouchlineDetail)m_objICEEUROPEFAOTouchlineInfoHashtable[strICEEUROPEFAOTouchlineKey];
                if (null != objICEEUROPEFAOTouchlineDetail)
                {
                    if (-1 == objICEEUROPEFAOTouchlineDetail.GetICEEUROPEFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol, 
                                                                                        f_objTickerPlantICEFuturesTouchline))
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
        public short DeleteICEEUROPEFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strICEEUROPEFAOTouchlineKey = "";

            if (-1 == CreateKey(46, 3, f_nFTCode, ref strICEEUROPEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " DeleteICEFAOTouchlineInfo()", 
                                    "CreateKey() Failed.", 31);
                return -1;
            }

            // A missing FT code group returns -1 with nothing removed.
            if (1 == IsKeyExist(strICEEUROPEFAOTouchlineKey))
            {
                CICEEUROPEFAOTouchlineDetail objICEEUROPEFAOTouchlineDetail = (CICEEUROPEFAOTouchlineDetail)m_objICEEUROPEFAOTouchlineInfoHashtable[strICEEUROPEFAOTouchlineKey];
                if (null != objICEEUROPEFAOTouchlineDetail)
                {
                    // If the symbol is absent, the detail delete returns -1 and the group is left
                    // as it was.
                    if (-1 == objICEEUROPEFAOTouchlineDetail.DeleteICEEUROPEFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                    {
                        return -1;
                    }

                    // Dropping the group once its last symbol is gone keeps the outer table free
                    // of empty details. For example, deleting the only symbol under FT code 1234
                    // also removes 46|3|1234.
                    if (0 == objICEEUROPEFAOTouchlineDetail.GetDetailHashCount())
                    {
                        m_objICEEUROPEFAOTouchlineInfoHashtable.Remove(strICEEUROPEFAOTouchlineKey);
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
        /// Copies the feed struct into the caller's object field by field. The object and its
        /// nested header, OHLC and best bid/ask objects must already exist, because none of them
        /// are created here.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFuturesTouchline,
                                CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            int nIndex = 0;

            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the constant 1 rather than taken from the feed header.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.SegmentId;
            // MsgVersion is copied only when it is present. Eleven bytes are copied, so both
            // arrays need at least 11 bytes or Buffer.BlockCopy throws.
            if (null != f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion, 0,
                                    f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
            }
            // Five best bid/ask entries are copied, so both the feed array and the object's array
            // need at least five elements.
            for (nIndex = 0; nIndex < 5; nIndex++)
            {
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nBidVolume = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].BidVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nBidRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].BidRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nAskRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].AskRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nAskVolume = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].AskVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nBidOrder = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].BidOrder;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[nIndex].m_nAskOrder = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].AskOrder;
            }

            f_objTickerPlantICEFuturesTouchline.m_nContractExpiry = f_stInfoFeedICEFuturesTouchline.ContractExpiry;
            // The FT code set here decides which outer group the record lands in when it is later
            // stored.
            f_objTickerPlantICEFuturesTouchline.m_nFTCode = f_stInfoFeedICEFuturesTouchline.FTCode;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedRate = f_stInfoFeedICEFuturesTouchline.LastTradedRate;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedTime = f_stInfoFeedICEFuturesTouchline.LastTradedTime;
            f_objTickerPlantICEFuturesTouchline.m_nLastTradedVolume = f_stInfoFeedICEFuturesTouchline.LastTradedVolume;
            f_objTickerPlantICEFuturesTouchline.m_nLimitHighPrice = f_stInfoFeedICEFuturesTouchline.LimitHighPrice;
            f_objTickerPlantICEFuturesTouchline.m_nLimitLowPrice = f_stInfoFeedICEFuturesTouchline.LimitLowPrice;
            f_objTickerPlantICEFuturesTouchline.m_nNetChange = f_stInfoFeedICEFuturesTouchline.NetChange;
            f_objTickerPlantICEFuturesTouchline.m_nOpenInterest = f_stInfoFeedICEFuturesTouchline.OpenInterest;
            f_objTickerPlantICEFuturesTouchline.m_nPercentNetChange = f_stInfoFeedICEFuturesTouchline.PercentNetChange;
            f_objTickerPlantICEFuturesTouchline.m_nPreviousCloseRate = f_stInfoFeedICEFuturesTouchline.PreviousCloseRate;
            f_objTickerPlantICEFuturesTouchline.m_nPriceMultiplier = f_stInfoFeedICEFuturesTouchline.PriceMultiplier;
            f_objTickerPlantICEFuturesTouchline.m_nSessionIndicator = f_stInfoFeedICEFuturesTouchline.SessionIndicator;
            f_objTickerPlantICEFuturesTouchline.m_nStrikePrice = f_stInfoFeedICEFuturesTouchline.StrikePrice;
            f_objTickerPlantICEFuturesTouchline.m_nStrikePriceMultiplier = f_stInfoFeedICEFuturesTouchline.StrikePriceMultiplier;
            f_objTickerPlantICEFuturesTouchline.m_nTotalVolumeTraded = f_stInfoFeedICEFuturesTouchline.TotalVolumeTraded;
            f_objTickerPlantICEFuturesTouchline.m_nVWAP = f_stInfoFeedICEFuturesTouchline.VWAP;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.OpenRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.CloseRate;
            // Symbol, option type and exchange symbol are copied with fixed lengths of 21, 3 and
            // 21 bytes. Each source and destination must be non-null and at least that long, or
            // Buffer.BlockCopy throws. The exchange symbol bytes become part of the detail-level
            // key.
            Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.Symbol, 0, f_objTickerPlantICEFuturesTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.OptionType, 0, f_objTickerPlantICEFuturesTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.ExchangeSymbol, 0, f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantICEFuturesTouchline.m_nSettlementDate = f_stInfoFeedICEFuturesTouchline.SettlementDate;
            f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice = f_stInfoFeedICEFuturesTouchline.SettlementPrice;

            // Returns 0 whether or not MsgVersion was present.
            return 0;
        }

        public short UpdateICEEUROPEFAOTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFutureTouchline)
        {
            // Call this after m_nFTCode and m_btExchangeSymbol are set, for example by
            // ConvertStructToClassInfo, since those two fields choose the group and the record.
            if (-1 == AddOrUpdateICEEUROPEFAOTouchlineInfo(f_objTickerPlantICEFutureTouchline))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", "UpdateICEEUROPEFAOTouchlineInfo()", 
                                        "AddOrUpdateICEEUROPEFAOTouchlineInfo() Failed.", 31);
                return -1;
            }

            return 0;
        }

        public short CleanUp()
        {
            CICEEUROPEFAOTouchlineDetail objICEEUROPEFAOTouchlineDetail;
            // Each detail table is emptied before the outer table drops its references to them.
            IDictionaryEnumerator r_objIDictionaryEnumerator = m_objICEEUROPEFAOTouchlineInfoHashtable.GetEnumerator();//This is the instance of an enumerator.
            while (r_objIDictionaryEnumerator.MoveNext())
            {
                objICEEUROPEFAOTouchlineDetail = (CICEEUROPEFAOTouchlineDetail)r_objIDictionaryEnumerator.Value;
                objICEEUROPEFAOTouchlineDetail.CleanUp();
            }

            // After this, GetICEEUROPEFAOTouchlineInfo returns -1 for every FT code until new
            // updates arrive.
            m_objICEEUROPEFAOTouchlineInfoHashtable.Clear();
            return 0;
        }
    }
}
