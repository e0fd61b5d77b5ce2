/*
 * Implements a two-level store of touchline snapshots for segment 46 and instrument type 2.
 * CICECommodityTouchlineInfo keys an outer Hashtable by "46|2|FTCode" and holds one
 * CICECommodityTouchlineDetail per FTCode; that table in turn keys CICECommodityTouchline entries
 * by FTCode plus exchange symbol. Writes enter through UpdateICECommodityTouchlineInfo, while
 * reads and deletes take FTCode and symbol bytes and go down both levels. A delete that empties a
 * detail table also removes its outer entry. ConvertStructToClassInfo stands apart from the
 * tables: it copies a tagInfoFeedICEFuturesTouchline struct into a CTickerPlantICEFuturesTouchline
 * that can then be passed to the update path.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /// <summary>
    /// Wraps one snapshot. The field is created in the constructor and never reassigned, so the
    /// held object is never the caller's instance, and data moves in and out only through CopyFrom.
    /// </summary>
    public class CICECommodityTouchline
    {
        CTickerPlantICEFuturesTouchline m_objTickerPlantICEFuturesTouchline;

        public CICECommodityTouchline()
        {
            m_objTickerPlantICEFuturesTouchline = new CTickerPlantICEFuturesTouchline();
        }

        public void UpdateICECommodityTouchline(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            m_objTickerPlantICEFuturesTouchline.CopyFrom(f_objTickerPlantICEFuturesTouchline);
        }

        /// <summary>
        /// Works in the opposite direction from UpdateICECommodityTouchline: the caller's object is
        /// filled from the held snapshot. Always returns 0.
        /// </summary>
        public short GetICECommodityTouchline(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            f_objTickerPlantICEFuturesTouchline.CopyFrom(m_objTickerPlantICEFuturesTouchline);

            return 0;
        }
    }
}

namespace TickerPlant_ICE
{
    public class CICECommodityTouchlineInfo
    {
        /// <summary>
        /// Outer table: the key is "46|2|FTCode" from CreateKey, and the value is a
        /// CICECommodityTouchlineDetail holding every exchange symbol seen for that FTCode.
        /// </summary>
        private Hashtable m_objICECommodityTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Finds or creates the detail table for the record's FTCode and hands the record to it.
        /// The detail table then keys the record again, this time with the exchange symbol added.
        /// </summary>
        public short AddOrUpdateICECommodityTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strIceCommodityTouchlineKey = "";

            if (-1 == CreateKey(46,
                       2, f_objTickerPlantICEFuturesTouchline.m_nFTCode, ref strIceCommodityTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " AddOrUpdateICECommodityTouchlineInfo()", "CreateKey() Failed.", 31);
                return -1;
            }

            CICECommodityTouchlineDetail objICECommodityTouchlineDetail;

            // Checking for the key first keeps Hashtable.Add from throwing on a key that is
            // already present.
            if (1 == IsKeyExist(strIceCommodityTouchlineKey))
            {
                objICECommodityTouchlineDetail = (CICECommodityTouchlineDetail)m_objICECommodityTouchlineInfoHashtable[strIceCommodityTouchlineKey];
                if (null != objICECommodityTouchlineDetail)
                {
                    objICECommodityTouchlineDetail.UpdateICECommodityTouchlineDetail(f_objTickerPlantICEFuturesTouchline);
                }
            }
            else
            {
                objICECommodityTouchlineDetail = new CICECommodityTouchlineDetail();
                if (null != objICECommodityTouchlineDetail)
                {
                    objICECommodityTouchlineDetail.UpdateICECommodityTouchlineDetail(f_objTickerPlantICEFuturesTouchline);
                    // The new detail table already contains the record when it is inserted, so an
                    // outer entry is not empty right after an add.
                    m_objICECommodityTouchlineInfoHashtable.Add(strIceCommodityTouchlineKey, objICECommodityTouchlineDetail);
                }
            }

            return 0;
        }
        /// <summary>
        /// Builds the outer key without the exchange symbol; segment 46, type 2 and FTCode 1234
        /// give "46|2|1234". The detail key begins with the same three parts, so every record in
        /// one detail table shares this prefix.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strICECommodityTouchlineKey)
        {
            f_strICECommodityTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()
                + '|' + f_nFTCode.ToString();

            return 0;
        }

        private short IsKeyExist(string f_strICECommodityTouchlineKey)
        {
            if (false == m_objICECommodityTouchlineInfoHashtable.ContainsKey(f_strICECommodityTouchlineKey))
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Looks up the outer entry by FTCode, then asks the detail table for the exact FTCode and
        /// symbol. A return of -1 means one of the two levels had no match, and the caller's object
        /// is then not filled.
        /// </summary>
        public short GetICECommodityTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            string strIceCommodityTouchlineKey = "";
            CICECommodityTouchlineDetail objICECommodityTouchlineDetail = new CICECommodityTouchlineDetail();

            if (-1 == CreateKey(46,
                       2, f_nFTCode, ref strIceCommodityTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " GetICECommodityTouchlineInfo()", "CreateKey() Failed.", 31);
                return -1;
            }

            if (1 == IsKeyExist(strIceCommodityTouchlineKey))
            {
                objICECommodityTouchlineDetail = (CICECommodityTouchlineDetail)m_objICECommodityTouchlineInfoHashtable[strIceCommodityTouchlineKey];
                if (null != objICECommodityTouchlineDetail)
                {
                    if (-1 == objICECommodityTouchlineDetail.GetICECommodityTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFuturesTouchline))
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
        /// Deletes in two steps: first the symbol entry inside the detail table, then the outer
        /// entry if that table has no entries left. Example: FTCode 1234 is stored under symbols A
        /// and B. Deleting A leaves a count of 1 and keeps "46|2|1234"; deleting B then drops the
        /// count to 0 and removes it, so later lookups for 1234 fail at the outer level.
        /// </summary>
        public short DeleteICECommodityTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strICECommodityTouchlineKey = "";

            if (-1 == CreateKey(46,
                       2, f_nFTCode, ref strICECommodityTouchlineKey))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", " DeleteICECommodityTouchlineInfo()", "CreateKey() Failed.", 31);
                return -1;
            }


            if (1 == IsKeyExist(strICECommodityTouchlineKey))
            {
                CICECommodityTouchlineDetail objICECommodityTouchlineDetail = (CICECommodityTouchlineDetail)m_objICECommodityTouchlineInfoHashtable[strICECommodityTouchlineKey];
                if (null != objICECommodityTouchlineDetail)
                {
                    // A failed inner delete returns before the count check, leaving the outer
                    // entry as it was.
                    if (-1 == objICECommodityTouchlineDetail.DeleteICECommodityTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                    {
                        return -1;
                    }

                    if (0 == objICECommodityTouchlineDetail.GetDetailHashCount())
                    {
                        m_objICECommodityTouchlineInfoHashtable.Remove(strICECommodityTouchlineKey);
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
        /// Copies a feed struct field by field into the caller's object and touches neither
        /// hashtable, so it can run before UpdateICECommodityTouchlineInfo is called on the result.
        /// The destination's header, five bid/ask levels, OHLC object and byte arrays must already
        /// exist. Buffer.BlockCopy throws if a source or destination array is null or shorter than
        /// the count copied.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFuturesTouchline, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgCategory;
            // MsgCode is set to 1 rather than taken from the feed header.
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.SegmentId;
            // Only the version bytes are null-checked; a null version leaves the destination's
            // previous 11 bytes in place.
            if (null != f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy((Array)f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion, 0,
                    (Array)f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
            }
            // Copies exactly five depth levels, so both arrays need at least five elements or
            // indexing throws IndexOutOfRangeException.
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
            // Uses fixed byte counts: 21 for the symbol, 3 for the option type and 21 for the
            // exchange symbol. None of these sources is null-checked, so a null array makes
            // Buffer.BlockCopy throw ArgumentNullException.
            Buffer.BlockCopy((Array)f_stInfoFeedICEFuturesTouchline.Symbol, 0,
                (Array)f_objTickerPlantICEFuturesTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy((Array)f_stInfoFeedICEFuturesTouchline.OptionType, 0,
                (Array)f_objTickerPlantICEFuturesTouchline.m_btOptionType, 0, 3);
            // The ExchangeSymbol copied here, together with the FTCode set above, are the values
            // both tables later build their keys from.
            Buffer.BlockCopy((Array)f_stInfoFeedICEFuturesTouchline.ExchangeSymbol, 0,
                (Array)f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantICEFuturesTouchline.m_nSettlementDate = f_stInfoFeedICEFuturesTouchline.SettlementDate;
            f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice = f_stInfoFeedICEFuturesTouchline.SettlementPrice;
            return 0;
        }
        /// <summary>
        /// Public write entry point; it logs and returns -1 only when
        /// AddOrUpdateICECommodityTouchlineInfo returns -1.
        /// </summary>
        public short UpdateICECommodityTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFutureTouchline)
        {
            if (-1 == AddOrUpdateICECommodityTouchlineInfo(f_objTickerPlantICEFutureTouchline))
            {
                CErrorLog.WriteLog("ICETouchlineInfo.cs", "UpdateICECommodityTouchlineInfo()", "AddOrUpdateICECommodityTouchlineInfo() Failed.", 31);
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Calls CleanUp on each detail table before clearing the outer one. The Clear comes after
        /// the loop because changing a Hashtable while enumerating it makes MoveNext throw.
        /// </summary>
        public short CleanUp()
        {
            CICECommodityTouchlineDetail objICECommodityTouchlineDetail;
            IDictionaryEnumerator myEnumerator = m_objICECommodityTouchlineInfoHashtable.GetEnumerator();

            while (myEnumerator.MoveNext())
            {
                objICECommodityTouchlineDetail = (CICECommodityTouchlineDetail)myEnumerator.Value;
                objICECommodityTouchlineDetail.CleanUp();
            }
            m_objICECommodityTouchlineInfoHashtable.Clear();

            return 0;
        }
    }
}
