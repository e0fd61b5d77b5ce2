/*
 * Implements the outer table for touchline records with segment 46 and instrument type 1, keyed
 * "46|1|FTCode" and holding one CICEFAOTouchlineDetail per FTCode. Writes go through
 * UpdateICEFAOTouchlineInfo, which creates the detail table the first time an FTCode appears and
 * passes the record down. Reads and deletes take FTCode plus exchange symbol bytes and forward
 * them to the detail table. A delete that leaves a detail table with a count of 0 also removes its
 * outer entry, so deletes never leave an empty detail table behind. ConvertStructToClassInfo fills
 * a CTickerPlantICEFuturesTouchline from a feed struct without touching the table.
 */
using System;
using System.Collections;
using TickerPlant_Common;


namespace TickerPlant_ICE
{
    public class CICEFAOTouchlineInfo
    {
        /// <summary>
        /// The key is the "46|1|FTCode" string, and the value is a CICEFAOTouchlineDetail. Because
        /// the instrument type here is 1, these keys never equal the "46|2|..." strings built by
        /// CICECommodityTouchlineInfo.
        /// </summary>
        private Hashtable m_objICEFAOTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Adds or refreshes the detail table for the record's FTCode. The IsKeyExist check keeps
        /// Hashtable.Add from throwing on a duplicate key.
        /// </summary>
        public short AddOrUpdateICEFAOTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICEFAOTouchlineKey = "";

            if (-1 == CreateKey(46,
                       1, f_objTickerPlantICEFuturesTouchline.m_nFTCode, ref strICEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " AddOrUpdateICEFAOTouchlineInfo()", "CreateKey() Failed.", 31);
                return -1;
            }

            CICEFAOTouchlineDetail objICEFAOTouchlineDetail;

            if (1 == IsKeyExist(strICEFAOTouchlineKey))
            {
                objICEFAOTouchlineDetail = (CICEFAOTouchlineDetail)m_objICEFAOTouchlineInfoHashtable[strICEFAOTouchlineKey];
                if (null != objICEFAOTouchlineDetail)
                {
                    objICEFAOTouchlineDetail.UpdateICEFAOTouchlineDetail(f_objTickerPlantICEFuturesTouchline);
                }
            }
            else
            {
                objICEFAOTouchlineDetail = new CICEFAOTouchlineDetail();
                if (null != objICEFAOTouchlineDetail)
                {
                    objICEFAOTouchlineDetail.UpdateICEFAOTouchlineDetail(f_objTickerPlantICEFuturesTouchline);
                    // The table is inserted only after UpdateICEFAOTouchlineDetail has run, so it
                    // already holds the record.
                    m_objICEFAOTouchlineInfoHashtable.Add(strICEFAOTouchlineKey, objICEFAOTouchlineDetail);
                }
            }

            return 0;
        }

        /// <summary>
        /// Uses the same format as the commodity key but a different instrument type; segment 46,
        /// type 1 and FTCode 500 yield "46|1|500". Always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strICEFAOTouchlineKey)
        {
            f_strICEFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()
                + '|' + f_nFTCode.ToString();

            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, matching the 1/0 comparisons at the
        /// call sites.
        /// </summary>
        private short IsKeyExist(string f_strICEFAOTouchlineKey)
        {
            if (false == m_objICEFAOTouchlineInfoHashtable.ContainsKey(f_strICEFAOTouchlineKey))
            {
                return 0;
            }

            return 1;
        }
        /// <summary>
        /// Performs a two-level lookup. Returns -1 if no outer entry exists for the FTCode, or if
        /// GetICEFAOTouchlineDetail returns -1 for the FTCode and symbol. On success, what the
        /// caller's object receives is decided by GetICEFAOTouchlineDetail.
        /// </summary>
        public short GetICEFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol,
            CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strICEFAOTouchlineKey = "";
            CICEFAOTouchlineDetail objICEFAOTouchlineDetail = new CICEFAOTouchlineDetail();

            if (-1 == CreateKey(46,
                       1, f_nFTCode, ref strICEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " GetICEFAOTouchlineInfo()", "CreateKey() Failed.", 31);
                return -1;
            }

            if (1 == IsKeyExist(strICEFAOTouchlineKey))
            {
                objICEFAOTouchlineDetail = (CICEFAOTouchlineDetail)m_objICEFAOTouchlineInfoHashtable[strICEFAOTouchlineKey];
                if (null != objICEFAOTouchlineDetail)
                {
                    if (-1 == objICEFAOTouchlineDetail.GetICEFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFuturesTouchline))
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
        /// Example: if FTCode 500 has symbols X and Y, deleting X keeps "46|1|500" because
        /// GetDetailHashCount is then 1. Deleting Y empties the detail table, and the outer key is
        /// removed. Deleting an FTCode with no outer entry returns -1 without calling the detail
        /// table.
        /// </summary>
        public short DeleteICEFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strICEFAOTouchlineKey = "";

            if (-1 == CreateKey(46,
                       1, f_nFTCode, ref strICEFAOTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " DeleteICEFAOTouchlineInfo()", "CreateKey() Failed.", 31);
                return -1;
            }

            if (1 == IsKeyExist(strICEFAOTouchlineKey))
            {
                CICEFAOTouchlineDetail objICEFAOTouchlineDetail = (CICEFAOTouchlineDetail)m_objICEFAOTouchlineInfoHashtable[strICEFAOTouchlineKey];
                if (null != objICEFAOTouchlineDetail)
                {
                    // A -1 from the detail table returns at once and skips the emptiness check.
                    if (-1 == objICEFAOTouchlineDetail.DeleteICEFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                    {
                        return -1;
                    }
                    // Counting after the inner delete lets the outer table drop an FTCode once its
                    // last symbol is gone. Without this step, lookups would find an empty detail
                    // table and fail one level lower.
                    if (0 == objICEFAOTouchlineDetail.GetDetailHashCount())
                    {
                        m_objICEFAOTouchlineInfoHashtable.Remove(strICEFAOTouchlineKey);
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
        /// Uses the same field mapping as CICECommodityTouchlineInfo.ConvertStructToClassInfo and
        /// reads no instance state. Destination sub-objects and arrays must already be allocated,
        /// and each BlockCopy needs a source and destination at least as long as the count copied.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFuturesTouchline, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgCategory;
            // The feed's MsgCode is not read; 1 is written instead.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.SegmentId;
            // Null version bytes are skipped, leaving whatever 11 bytes the destination already
            // held.
            if (null != f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy((Array)f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion, 0,
                    (Array)f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
            }
            // Copies five levels by index, so both depth arrays need five elements.
            for (int i = 0; i < 5; i++)
            {
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidVolume = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[i].BidVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[i].BidRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskRate = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[i].AskRate;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskVolume = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[i].AskVolume;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nBidOrder = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[i].BidOrder;
                f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i].m_nAskOrder = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[i].AskOrder;
            }
            f_objTickerPlantICEFuturesTouchline.m_nContractExpiry = f_stInfoFeedICEFuturesTouchline.ContractExpiry;
            // The m_nFTCode set here and the m_btExchangeSymbol copied below are the values
            // AddOrUpdateICEFAOTouchlineInfo and the detail table build their keys from.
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
            // Symbol and ExchangeSymbol copy 21 bytes and OptionType copies 3. These sources are
            // not null-checked, so a null array makes Buffer.BlockCopy throw.
            Buffer.BlockCopy((Array)f_stInfoFeedICEFuturesTouchline.Symbol, 0,
                (Array)f_objTickerPlantICEFuturesTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy((Array)f_stInfoFeedICEFuturesTouchline.OptionType, 0,
                (Array)f_objTickerPlantICEFuturesTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy((Array)f_stInfoFeedICEFuturesTouchline.ExchangeSymbol, 0,
                (Array)f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantICEFuturesTouchline.m_nSettlementDate = f_stInfoFeedICEFuturesTouchline.SettlementDate;
            f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice = f_stInfoFeedICEFuturesTouchline.SettlementPrice;
            return 0;
        }
        /// <summary>
        /// Wraps AddOrUpdateICEFAOTouchlineInfo, logging and returning -1 only when that call
        /// returns -1.
        /// </summary>
        public short UpdateICEFAOTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFutureTouchline)
        {
            if (-1 == AddOrUpdateICEFAOTouchlineInfo(f_objTickerPlantICEFutureTouchline))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", "UpdateICEFAOTouchlineInfo()", "AddOrUpdateICEFAOTouchlineInfo() Failed.", 31);
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Calls CleanUp on each detail table first, then clears the outer table once enumeration
        /// finishes. Modifying a Hashtable mid-enumeration would invalidate the enumerator.
        /// </summary>
        public short CleanUp()
        {
            CICEFAOTouchlineDetail objICEFAOTouchlineDetail;
            IDictionaryEnumerator myEnumerator = m_objICEFAOTouchlineInfoHashtable.GetEnumerator();

            while (myEnumerator.MoveNext())
            {
                objICEFAOTouchlineDetail = (CICEFAOTouchlineDetail)myEnumerator.Value;
                objICEFAOTouchlineDetail.CleanUp();
            }
            m_objICEFAOTouchlineInfoHashtable.Clear();

            return 0;
        }
    }
}
