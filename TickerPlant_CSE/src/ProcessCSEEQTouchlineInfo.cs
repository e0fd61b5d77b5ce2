/*
 * Keeps an in-memory table of CSE equity touchline entries and turns raw feed structs into the
 * plant's touchline class. ConvertStructToClassInfo fills a caller-owned touchline object from a
 * feed struct. It also merges in running 52-week high/low and prior-day figures held in a separate
 * additional-info object. AddOrUpdateCSEEQTouchlineInfo files the object under a
 * "segment|instrumentType|FTCode" key, using the object's own header values. The get and delete
 * methods rebuild that key with a fixed segment 59 and instrument type 1, and a key is dropped
 * once its CCSEEQTouchlineDetail reports no entries left. CCSEEQScrip keeps only a record position
 * and rereads the scrip record from a file when asked.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    /// <summary>
    /// Owns the key-to-detail table. The table methods build their key with CreateKey and test it
    /// with IsKeyExist before they read, add or remove anything. Per-symbol data lives in
    /// CCSEEQTouchlineDetail, not here.
    /// </summary>
    public class CCSEEQTouchlineInfo
    {
        /// <summary>
        /// Maps a CreateKey string to a CCSEEQTouchlineDetail. Entries are added only by
        /// AddOrUpdateCSEEQTouchlineInfo. They are removed by the delete methods once a detail
        /// becomes empty, or all at once by CleanUp.
        /// </summary>
        private System.Collections.Hashtable m_objCSEEQTouchlineInfoHashtable = new System.Collections.Hashtable();

        /// <summary>
        /// Copies one feed struct into the target object field by field, then sets its 52-week high
        /// and low, prior-day and fundamental values from f_objCSEEQAdditionalInfo. Nothing is
        /// stored in the table here; that is a separate call to UpdateCSEEQTouchlineInfo or
        /// AddOrUpdateCSEEQTouchlineInfo. The target's header, OHLC, symbol array and best buy/sell
        /// array must already exist, because this method writes into them and allocates none.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedCSEEQTouchline f_stInfoFeedCSEEQTouchline, CTickerPlantCSEAdditionalInfo f_objCSEEQAdditionalInfo, CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline, bool f_bNoMDFlag)
        {

            f_objTickerPlantCSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCSEEQTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCSEEQTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCSEEQTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the constant 1 and is not taken from the feed header.
            f_objTickerPlantCSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantCSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCSEEQTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (null != f_stInfoFeedCSEEQTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                // When MsgVersion is null this copy is skipped, and the target keeps whatever
                // length it already held.
                f_objTickerPlantCSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCSEEQTouchline.InfoFeedMsgHeader.MsgLength;
            }
            if (null != f_stInfoFeedCSEEQTouchline.Symbol)
            {
                // Exactly 26 bytes are copied, so both arrays need at least 26 bytes or BlockCopy
                // throws ArgumentException. A null feed symbol leaves the target's symbol bytes
                // unchanged.
                System.Buffer.BlockCopy(f_stInfoFeedCSEEQTouchline.Symbol, 0, f_objTickerPlantCSEEQTouchline.m_btSymbol, 0, 26);
            }
            
            f_objTickerPlantCSEEQTouchline.m_nForeignBuys = f_stInfoFeedCSEEQTouchline.ForeignBuys;
            f_objTickerPlantCSEEQTouchline.m_nForeignSales = f_stInfoFeedCSEEQTouchline.ForeignSales;
            f_objTickerPlantCSEEQTouchline.m_nFTCode = f_stInfoFeedCSEEQTouchline.FTCode;
            f_objTickerPlantCSEEQTouchline.m_nHighPx = f_stInfoFeedCSEEQTouchline.HighPx;
            f_objTickerPlantCSEEQTouchline.m_nLastTradedTime = f_stInfoFeedCSEEQTouchline.LastTradedTime;
            f_objTickerPlantCSEEQTouchline.m_nLowPx = f_stInfoFeedCSEEQTouchline.LowPx;
            f_objTickerPlantCSEEQTouchline.m_nLTP = f_stInfoFeedCSEEQTouchline.LTP;
            f_objTickerPlantCSEEQTouchline.m_nLTQ = f_stInfoFeedCSEEQTouchline.LTQ;
            f_objTickerPlantCSEEQTouchline.m_nNetChange = f_stInfoFeedCSEEQTouchline.NetChange;
            f_objTickerPlantCSEEQTouchline.m_nNoOfTrades = f_stInfoFeedCSEEQTouchline.NoOfTrades;
            f_objTickerPlantCSEEQTouchline.m_nPreviousClosePrice = f_stInfoFeedCSEEQTouchline.PreviousClosePrice;
            f_objTickerPlantCSEEQTouchline.m_nPriceMultiplier = f_stInfoFeedCSEEQTouchline.PriceMultiplier;
            f_objTickerPlantCSEEQTouchline.m_nTotalBuyQty = f_stInfoFeedCSEEQTouchline.TotalBuyQty;
            f_objTickerPlantCSEEQTouchline.m_nTotalSellQty = f_stInfoFeedCSEEQTouchline.TotalSellQty;
            f_objTickerPlantCSEEQTouchline.m_nTotalTradedValue = f_stInfoFeedCSEEQTouchline.TotalTradedValue;
            f_objTickerPlantCSEEQTouchline.m_nTotalTradedVolume = f_stInfoFeedCSEEQTouchline.TotalTradedVolume;
            f_objTickerPlantCSEEQTouchline.m_nTotalTurnover = f_stInfoFeedCSEEQTouchline.TotalTurnover;

            f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice = f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.ClosePrice;
            f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nHighPrice = f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.HighPrice;
            f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nLowPrice = f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.LowPrice;
            f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nOpenPrice = f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.OpenPrice;

            // With the flag set, all five depth levels are copied, and both arrays must hold at
            // least five entries. Without it, only level 0 is copied, and levels 1 to 4 of the
            // target keep their earlier contents.
            if (f_bNoMDFlag)
            {
                for (int i = 0; i < 5; i++)
                {
                    f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyLeavesQty = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuyLeavesQty;
                    f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPrice = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuyPrice;
                    f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPricePoints = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuyPricePoints;
                    f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuySplits = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuySplits;

                    f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellLeavesQty = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellLeavesQty;
                    f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellPrice = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellPrice;
                    f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellPricePoints = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellPricePoints;
                    f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellSplits = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellSplits;
                }
            }
            else
            {
                f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nBuyLeavesQty = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[0].BuyLeavesQty;
                f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nBuyPrice = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[0].BuyPrice;
                f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nBuyPricePoints = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[0].BuyPricePoints;
                f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nBuySplits = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[0].BuySplits;

                f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nSellLeavesQty = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[0].SellLeavesQty;
                f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nSellPrice = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[0].SellPrice;
                f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nSellPricePoints = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[0].SellPricePoints;
                f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQBestBuySell[0].m_nSellSplits = f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[0].SellSplits;
            }

            f_objTickerPlantCSEEQTouchline.m_btTradeValueFlag = f_stInfoFeedCSEEQTouchline.TradeValueFlag;
            f_objTickerPlantCSEEQTouchline.m_btTrend = f_stInfoFeedCSEEQTouchline.Trend;
            
            // A high of zero or less counts as no high in this tick, so the stored 52-week high
            // and its timestamp are carried forward unchanged.
            if (f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nHighPrice > 0)
            {
                // A running 52-week high is replaced when none is known yet (zero) or today's high
                // exceeds it; a zero stored high means no history, so today's high is taken.
                if (0 == f_objCSEEQAdditionalInfo.m_nWeek52HighPrice || f_objCSEEQAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nHighPrice)
                {
                    // Example: stored 52-week high 1500 and today's high 1520 give 1520, stamped
                    // with the current clock time. Today's high 1490 falls to the else branch and
                    // keeps 1500 with its old timestamp. The new stamp comes from
                    // CCommonFunctions.CurrentTimeStamp, not from the feed's MsgTimeStamp.
                    f_objTickerPlantCSEEQTouchline.m_nWeek52HighPrice = f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nHighPrice;
                    f_objTickerPlantCSEEQTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantCSEEQTouchline.m_nWeek52HighPrice = f_objCSEEQAdditionalInfo.m_nWeek52HighPrice;
                    f_objTickerPlantCSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objCSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantCSEEQTouchline.m_nWeek52HighPrice = f_objCSEEQAdditionalInfo.m_nWeek52HighPrice;
                f_objTickerPlantCSEEQTouchline.m_nWeek52HighMsgTimeStamp = f_objCSEEQAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            }

            // As with the high, a low of zero or less leaves the stored 52-week low and its
            // timestamp in place.
            if (f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nLowPrice > 0)
            {
                // Mirror of the high rule: a 52-week low is lowered to today's low when today's low
                // is strictly below it, and a stored zero (no history) is replaced by today's low.
                if ((0 == f_objCSEEQAdditionalInfo.m_nWeek52LowPrice) || (f_objCSEEQAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nLowPrice))
                {
                    // Example: stored 52-week low 1200 and today's low 1180 give 1180, stamped
                    // now. Today's low 1250 keeps 1200 with its stored timestamp.
                    f_objTickerPlantCSEEQTouchline.m_nWeek52LowPrice = f_objTickerPlantCSEEQTouchline.m_objTickerPlantCSEEQOHLC.m_nLowPrice;
                    f_objTickerPlantCSEEQTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantCSEEQTouchline.m_nWeek52LowPrice = f_objCSEEQAdditionalInfo.m_nWeek52LowPrice;
                    f_objTickerPlantCSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objCSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantCSEEQTouchline.m_nWeek52LowPrice = f_objCSEEQAdditionalInfo.m_nWeek52LowPrice;
                f_objTickerPlantCSEEQTouchline.m_nWeek52LowMsgTimeStamp = f_objCSEEQAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            }

            // Prior-day and fundamental values come only from the additional-info object. Nothing
            // in the feed struct touches them.
            f_objTickerPlantCSEEQTouchline.m_nPrevHighPrice = f_objCSEEQAdditionalInfo.m_nPrevHighPrice;
            f_objTickerPlantCSEEQTouchline.m_nPrevLowPrice = f_objCSEEQAdditionalInfo.m_nPrevLowPrice;
            f_objTickerPlantCSEEQTouchline.m_nPrevOpenPrice = f_objCSEEQAdditionalInfo.m_nPrevOpenPrice;
            f_objTickerPlantCSEEQTouchline.m_nPrevTotalTradeValue = f_objCSEEQAdditionalInfo.m_nPrevTotalTradeValue;
            f_objTickerPlantCSEEQTouchline.m_nPrevTotalTradedQty = f_objCSEEQAdditionalInfo.m_nPrevTotalTradedQty;

            f_objTickerPlantCSEEQTouchline.m_nAllTimeNoOfTrades = f_objCSEEQAdditionalInfo.m_nAllTimeNoOfTrades;
            f_objTickerPlantCSEEQTouchline.m_nBookValue = f_objCSEEQAdditionalInfo.m_nBookValue;
            f_objTickerPlantCSEEQTouchline.m_nNetSalesTTM = f_objCSEEQAdditionalInfo.m_nNetSalesTTM;
            f_objTickerPlantCSEEQTouchline.m_nNoOfShare = f_objCSEEQAdditionalInfo.m_nNoOfShare;
            f_objTickerPlantCSEEQTouchline.m_nFaceValue = f_objCSEEQAdditionalInfo.m_nFaceValue;

            // Returns 0 on every path that finishes. A problem such as a short array shows up as
            // an exception thrown from the copy steps, not as a return code.
            return 0;
        }
        /// <summary>
        /// Files the object under a key built from its own header segment, header instrument type
        /// and FTCode. An existing key has its detail updated in place. A new key gets a fresh
        /// detail, which is filled first and then added. Checking IsKeyExist before Hashtable.Add
        /// matters, because Add throws ArgumentException on a duplicate key.
        /// </summary>
        public short AddOrUpdateCSEEQTouchlineInfo(CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline)
        {
            string l_strCSEEQTouchlineKey = "";
            CCSEEQTouchlineDetail l_objCSEEQTouchlineDetail;

            if (-1 == CreateKey(f_objTickerPlantCSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                f_objTickerPlantCSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, 
                f_objTickerPlantCSEEQTouchline.m_nFTCode, 
                ref l_strCSEEQTouchlineKey))
            {
                CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", " AddOrUpdateCSEEQTouchlineInfo()", " CreateKey() Failed.", 46);
                return -1;
            }

            if (1 == IsKeyExist(l_strCSEEQTouchlineKey))
            {
                // Hashtable stores values as object, so each read is cast back to
                // CCSEEQTouchlineDetail.
                l_objCSEEQTouchlineDetail = (CCSEEQTouchlineDetail)m_objCSEEQTouchlineInfoHashtable[l_strCSEEQTouchlineKey];
                if (null != l_objCSEEQTouchlineDetail)
                {
                    l_objCSEEQTouchlineDetail.UpdateCSEEQTouchlineDetail(f_objTickerPlantCSEEQTouchline);
                }
            }
            else
            {
                l_objCSEEQTouchlineDetail = new CCSEEQTouchlineDetail();
                if (null != l_objCSEEQTouchlineDetail)
                {
                    l_objCSEEQTouchlineDetail.UpdateCSEEQTouchlineDetail(f_objTickerPlantCSEEQTouchline);
                    m_objCSEEQTouchlineInfoHashtable.Add(l_strCSEEQTouchlineKey, l_objCSEEQTouchlineDetail);
                }
            }
            return 0;
        }
        /// <summary>
        /// Joins the three numbers with '|'. For example, (59, 1, 1234) gives "59|1|1234". The
        /// separator keeps (5, 91, x) and (59, 1, x) apart as "5|91|x" and "59|1|x". The method is
        /// static, and every path returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strCSEEQTouchlineKey)
        {
            f_strCSEEQTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }
        /// <summary>
        /// Reports presence as 1 or 0 instead of a bool, in line with the short status codes used
        /// across this class.
        /// </summary>
        private short IsKeyExist(string f_strCSEEQTouchlineKey)
        {
            if (!m_objCSEEQTouchlineInfoHashtable.ContainsKey(f_strCSEEQTouchlineKey))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Rebuilds the key for f_nFTCode and returns -1 when it is absent. Otherwise the detail's
        /// GetCSEEQTouchlineDetail fills f_objTickerPlantCSEEQTouchline, matched by FTCode and
        /// symbol, and a -1 from that call is passed straight back.
        /// </summary>
        public short GetCSEEQTouchlineInfo(int f_nFTCode, byte[] f_btSymbol, CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline)
        {
            string l_strCSEEQTouchlineKey = "";
            CCSEEQTouchlineDetail l_objCSEEQTouchlineDetail = new CCSEEQTouchlineDetail();

            // Because segment and instrument type are fixed here, FTCode 1234 always looks up
            // "59|1|1234". An entry filed under any other header values is never found by this
            // method.
            if (-1 == CreateKey(59,
                1,
                f_nFTCode, ref l_strCSEEQTouchlineKey))
            {
                CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", " GetCSEEQTouchlineInfo()", " CreateKey() Failed.", 46);
                return -1;
            }

            if (1 == IsKeyExist(l_strCSEEQTouchlineKey))
            {
                l_objCSEEQTouchlineDetail = (CCSEEQTouchlineDetail)m_objCSEEQTouchlineInfoHashtable[l_strCSEEQTouchlineKey];
                if (null != l_objCSEEQTouchlineDetail)
                {
                    if (-1 == l_objCSEEQTouchlineDetail.GetCSEEQTouchlineDetail(f_nFTCode, f_btSymbol, f_objTickerPlantCSEEQTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                //InValid Token
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Wraps AddOrUpdateCSEEQTouchlineInfo, logs when it returns -1 and passes the -1 on.
        /// Otherwise it returns 0.
        /// </summary>
        public short UpdateCSEEQTouchlineInfo(CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline)
        {
            if (-1 == AddOrUpdateCSEEQTouchlineInfo(f_objTickerPlantCSEEQTouchline))
            {
                CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", " UpdateNCDEXFAOTouchlineInfo()", " AddOrUpdateCSEEQTouchlineInfo() Failed.", 46);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Removes one FTCode/symbol from its detail. If the detail returns -1, this method returns
        /// -1 at once, and the key stays even if the detail is empty. A missing key also returns
        /// -1.
        /// </summary>
        public short DeleteCSEEQTouchlineInfo(int f_nFTCode, byte[] f_btSymbol)
        {
            string l_strCSEEQTouchlineKey = "";
            CCSEEQTouchlineDetail l_objCSEEQTouchlineDetail = new CCSEEQTouchlineDetail();

            if (-1 == CreateKey(59,
                1,
                f_nFTCode, ref l_strCSEEQTouchlineKey))
            {
                CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", " DeleteCSEEQTouchlineInfo()", " CreateKey() Failed.", 46);
                return -1;
            }

            if (1 == IsKeyExist(l_strCSEEQTouchlineKey))
            {
                l_objCSEEQTouchlineDetail = (CCSEEQTouchlineDetail)m_objCSEEQTouchlineInfoHashtable[l_strCSEEQTouchlineKey];
                if (null != l_objCSEEQTouchlineDetail)
                {
                    if (-1 == l_objCSEEQTouchlineDetail.DeleteCSEEQouchlineDetail(f_nFTCode, f_btSymbol))
                    {
                        return -1;
                    }

                    // The count is read after the delete, so removing a key's last symbol also
                    // drops the key. Later gets for that FTCode then return -1.
                    if (0 == l_objCSEEQTouchlineDetail.GetDetailHashCount())
                    {
                        m_objCSEEQTouchlineInfoHashtable.Remove(l_strCSEEQTouchlineKey);
                    }
                }
            }
            else
            {
                //InValid Token
                return -1;
            }

            return 0;

        }
        /// <summary>
        /// Follows the same steps as GetCSEEQTouchlineInfo: fixed 59/1 key, -1 on a missing key,
        /// and the detail fills the caller's object.
        /// </summary>
        public short GetCSEEQTouchlineRecord(int f_nFTCode, byte[] f_btSymbol, CTickerPlantCSETouchlineInfo f_objTickerPlantCSETouchlineInfo)
        {
            string l_strCSEEQTouchlineKey = "";
            CCSEEQTouchlineDetail l_objCSEEQTouchlineDetail = new CCSEEQTouchlineDetail();

            if (-1 == CreateKey(59,
                1,
                f_nFTCode, ref l_strCSEEQTouchlineKey))
            {
                CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", "GetCSEEQTouchlineRecord()", "CreateKey() Failed.", 46);
                return -1;
            }

            if (1 == IsKeyExist(l_strCSEEQTouchlineKey))
            {
                l_objCSEEQTouchlineDetail = (CCSEEQTouchlineDetail)m_objCSEEQTouchlineInfoHashtable[l_strCSEEQTouchlineKey];
                if (l_objCSEEQTouchlineDetail != null)
                {
                    if (-1 == l_objCSEEQTouchlineDetail.GetCSEEQTouchlineDetail(f_nFTCode, f_btSymbol, f_objTickerPlantCSETouchlineInfo))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                //InValid Token
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Differs from DeleteCSEEQTouchlineInfo in two ways: a failed detail delete does not stop
        /// the method, and it still returns 0. f_nExistStatus becomes 1 only when the key's detail
        /// is empty and the key is removed. Example: for a key holding two symbols, deleting one
        /// gives status 0 and return 0, while deleting the last gives status 1 and removes the key.
        /// Only a missing key returns -1.
        /// </summary>
        public short DeleteCSEEQTouchlineRecord(int f_nFTCode, byte[] f_btSymbol, ref short f_nExistStatus)
        {
            // Reset first so that every return path leaves a defined status.
            f_nExistStatus = 0;
            string l_strCSEEQTouchlineKey = "";
            CCSEEQTouchlineDetail l_objCSEEQTouchlineDetail = new CCSEEQTouchlineDetail();

            if (-1 == CreateKey(59,
                1,
                f_nFTCode, ref l_strCSEEQTouchlineKey))
            {
                CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", " DeleteCSEEQTouchlineRecord()", " CreateKey() Failed.", 46);
                return -1;
            }

            if (1 == IsKeyExist(l_strCSEEQTouchlineKey))
            {
                l_objCSEEQTouchlineDetail = (CCSEEQTouchlineDetail)m_objCSEEQTouchlineInfoHashtable[l_strCSEEQTouchlineKey];
                if (null != l_objCSEEQTouchlineDetail)
                {
                    if (-1 == l_objCSEEQTouchlineDetail.DeleteCSEEQouchlineDetail(f_nFTCode, f_btSymbol))
                    {
                        f_nExistStatus = 0;
                    }

                    if (0 == l_objCSEEQTouchlineDetail.GetDetailHashCount())
                    {
                        f_nExistStatus = 1;
                        m_objCSEEQTouchlineInfoHashtable.Remove(l_strCSEEQTouchlineKey);
                    }
                }
            }
            else
            {
                //InValid Token
                f_nExistStatus = 0;
                return -1;
            }

            return 0;

        }
        /// <summary>
        /// Lets each detail run its own CleanUp, then empties the table. The table is cleared only
        /// after the loop, because changing a Hashtable during enumeration invalidates the
        /// enumerator, and the next MoveNext would throw InvalidOperationException. The table is
        /// empty and usable again afterwards. Returns 0.
        /// </summary>
        public short CleanUp()
        {
            CCSEEQTouchlineDetail l_objCSEEQTouchlineDetail;
            System.Collections.IDictionaryEnumerator l_objIDictionaryEnumerator = m_objCSEEQTouchlineInfoHashtable.GetEnumerator();
            while (l_objIDictionaryEnumerator.MoveNext())
            {
                l_objCSEEQTouchlineDetail = (CCSEEQTouchlineDetail)l_objIDictionaryEnumerator.Value;
                l_objCSEEQTouchlineDetail.CleanUp();
            }
            m_objCSEEQTouchlineInfoHashtable.Clear();

            return 0;
        }
    }
	
	/// <summary>
	/// Stands for one equity scrip by its record position alone. The full record is read from the
	/// file only when GetCSEEQScrip is called.
	/// </summary>
	public class CCSEEQScrip
    {
        /// <summary>
        /// Position of the scrip's record in the file. It stays 0 until UpdateCSEEQScrip sets it.
        /// </summary>
        public long m_longPositionInFile = 0;

        public CCSEEQScrip ()
        {
        }

        public void UpdateCSEEQScrip(CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            // The int record number is widened to long. No other field of the scrip info is kept.
            m_longPositionInFile = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo;
        }

        public short GetCSEEQScrip(CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            // Reads the record at the stored position into the caller's object through the shared
            // file reader, then writes the position back into its record number. The cast back to
            // int loses nothing while the position came from the int in UpdateCSEEQScrip. Returns
            // 0 on every path that finishes.
            CGetCSEEQScripFromFile.GetObj_CGetCSEEQScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantCSEEQScripInfo);
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo = (int)m_longPositionInFile;
            return 0;
        }
    }
}
