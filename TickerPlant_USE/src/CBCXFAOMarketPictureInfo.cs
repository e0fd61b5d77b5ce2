/*
 * Converts market-picture records from the info-feed structure form into the ticker-plant object
 * form, and keeps the converted pictures in a keyed table. A caller first fills a
 * CTickerPlantBCXFAOMarketPictureInfo through one of the ConvertStructToClassInfo overloads. These
 * overloads share private helpers that copy the header, the detail fields, the best buy/sell
 * levels and the previous-period figures. The caller then passes the filled object to
 * AddorUpdateBCXFAOMarketPictureDetail to store it. Entries are keyed by a pipe-joined string from
 * CreateKey, and the lookup and delete methods rebuild that key to find an entry. The single
 * Hashtable field is the only state shared between calls.
 */
using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_USE
{
    /// <summary>
    /// Public methods return 0 for success and -1 when the key is absent or a per-entry detail call
    /// fails.
    /// </summary>
    public class CBCXFAOMarketPictureInfo
    {
        /// <summary>
        /// Maps each CreateKey string to one CBCXFAOMarketPictureDetail. AddorUpdate inserts
        /// entries, Delete removes an entry once its detail holds nothing, and Clear empties the
        /// table. Hashtable stores values as object, so every read casts back to the detail type.
        /// </summary>
        private Hashtable m_objBCXFAOMarketPictureHashtable = new Hashtable();

        public CBCXFAOMarketPictureInfo()
        {
        }

        /// <summary>
        /// Every conversion overload starts here. The target header object must already exist,
        /// because only its fields are assigned and no new header is created.
        /// </summary>
        private static void CopyMsgHeader(tagInfoFeedBCXFAOMarketPictureInfo f_stInfoFeedBCXFAOMarketPictureInfo, CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            var l_stHeader = f_stInfoFeedBCXFAOMarketPictureInfo.InfoFeedMsgHeader;
            var l_objHeader = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader;

            l_objHeader.m_nInstrumentType = l_stHeader.InstrumentType;
            l_objHeader.m_nMsgCategory = l_stHeader.MsgCategory;
            // The message code is set to the fixed value 4 rather than copied from the feed
            // header, so every converted picture carries this code whatever the source header
            // held.
            l_objHeader.m_nMsgCode = 4;
            l_objHeader.m_nMsgLength = l_stHeader.MsgLength;
            l_objHeader.m_nMsgTimeStamp = l_stHeader.MsgTimeStamp;
            l_objHeader.m_nSegmentId = l_stHeader.SegmentId;

            // A null version array leaves the target version bytes as they were. A non-null one
            // must have at least 12 bytes, and so must the target array, or Buffer.BlockCopy
            // throws.
            if (l_stHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(l_stHeader.MsgVersion, 0, l_objHeader.m_btMsgVersion, 0, 12);
            }
        }

        /// <summary>
        /// Copies one whole picture only when f_bNoMDFlag is true. When it is false nothing is
        /// written and 0 is still returned, so the result does not show whether conversion ran.
        /// This overload does not touch the previous-period or 52-week fields.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBCXFAOMarketPictureInfo f_stInfoFeedBCXFAOMarketPictureInfo, CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo, bool f_bNoMDFlag)
        {
            if (f_bNoMDFlag)
            {
                CopyMsgHeader(f_stInfoFeedBCXFAOMarketPictureInfo, f_objTickerPlantBCXFAOMarketPictureInfo);

                var l_stDetail = f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail;
                var l_objDetail = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail;

                l_objDetail.m_nScripCode = l_stDetail.ScripCode;
                l_objDetail.m_nFTCode = l_stDetail.FTCode;
                l_objDetail.m_nAssetToken = l_stDetail.AssetToken;
                // Fixed-length byte fields are copied with the counts given here (7, 11, 3, 2,
                // 13). Each source and target array must be at least that long, or
                // Buffer.BlockCopy throws partway through, leaving the fields assigned before it
                // already overwritten.
                Buffer.BlockCopy(l_stDetail.InstrumentTypeName, 0, l_objDetail.m_btInstrumentTypeName, 0, 7);
                Buffer.BlockCopy(l_stDetail.Symbol, 0, l_objDetail.m_btSymbol, 0, 11);
                l_objDetail.m_nExpiryDate = l_stDetail.ExpiaryDate;
                l_objDetail.m_nStrikePrice = l_stDetail.StrikePrice;
                Buffer.BlockCopy(l_stDetail.OptionType, 0, l_objDetail.m_btOptionType, 0, 3);
                l_objDetail.m_objTickerPlantBCXFAOOHLC.m_nOpenRate = l_stDetail.InfoFeedBCXFAOOHLC.OpenRate;
                l_objDetail.m_objTickerPlantBCXFAOOHLC.m_nCloseRate = l_stDetail.InfoFeedBCXFAOOHLC.CloseRate;
                l_objDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate = l_stDetail.InfoFeedBCXFAOOHLC.HighRate;
                l_objDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate = l_stDetail.InfoFeedBCXFAOOHLC.LowRate;
                l_objDetail.m_nNoOfTrades = l_stDetail.NoOfTrades;
                l_objDetail.m_nTradedVolume = l_stDetail.TradedVolume;
                l_objDetail.m_nTradedValue = l_stDetail.TradedValue;
                l_objDetail.m_nLastTradeRate = l_stDetail.LastTradeRate;
                l_objDetail.m_nLastTradeQty = l_stDetail.LastTradeQty;
                l_objDetail.m_nTotalBuyQty = l_stDetail.TotalBuyQty;
                l_objDetail.m_nTotalSellQty = l_stDetail.TotalSellQty;
                Buffer.BlockCopy(l_stDetail.TradeValueFlag, 0, l_objDetail.m_btTradeValueFlag, 0, 2);
                Buffer.BlockCopy(l_stDetail.Trend, 0, l_objDetail.m_btTrend, 0, 2);
                l_objDetail.m_nReservedField = l_stDetail.ReservedField;
                l_objDetail.m_nLowerCircuitLimit = l_stDetail.LowerCircuitLimit;
                l_objDetail.m_nUpperCircuitLimit = l_stDetail.UpperCircuitLimit;
                l_objDetail.m_nWeightedAverage = l_stDetail.WeightedAverage;
                l_objDetail.m_nMarketType = l_stDetail.MarketType;
                l_objDetail.m_nSessionNumber = l_stDetail.SessionNumber;
                Buffer.BlockCopy(l_stDetail.LTPTimeStamp, 0, l_objDetail.m_btLTPTimeStamp, 0, 13);
                Buffer.BlockCopy(l_stDetail.ReserveField1, 0, l_objDetail.m_btReserveField1, 0, 3);
                l_objDetail.m_nReserveField2 = l_stDetail.ReserveField2;
                l_objDetail.m_nNumOfPricePoint = l_stDetail.NumOfPricePoint;
                l_objDetail.m_nReservedField3 = l_stDetail.ReservedField3;
                l_objDetail.m_nIndicativeEquilibriumPrice = l_stDetail.IndicativeEquilibriumPrice;
                l_objDetail.m_nIndicativeEquilibriumQty = l_stDetail.IndicativeEquilibriumQty;
                Buffer.BlockCopy(l_stDetail.SixLakhFlag, 0, l_objDetail.m_btSixLakhFlag, 0, 2);
                l_objDetail.m_nPreviousCloseRate = l_stDetail.PreviousCloseRate;

                // Only the first best buy/sell level, index 0, is copied; deeper levels in the
                // target keep whatever they held before.
                CopyBestBuySell(l_stDetail, l_objDetail, 0);
            }
            return 0;
        }

        /// <summary>
        /// Follows the same flag rule as the first overload, but also copies the previous-period
        /// figures from f_objTickerPlantBCXFAOAdditionalInfo and sets the 52-week high and low. The
        /// scrip code is not copied here, so the target keeps its earlier scrip code.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBCXFAOMarketPictureInfo f_stInfoFeedBCXFAOMarketPictureInfo, CTickerPlantBCXFAOAdditionalInfo f_objTickerPlantBCXFAOAdditionalInfo, CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo, bool f_bNoMDFlag)
        {
            if (f_bNoMDFlag)
            {
                CopyMsgHeader(f_stInfoFeedBCXFAOMarketPictureInfo, f_objTickerPlantBCXFAOMarketPictureInfo);

                var l_stDetail = f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail;
                var l_objDetail = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail;

                l_objDetail.m_nFTCode = l_stDetail.FTCode;
                CopyCommonDetail(l_stDetail, l_objDetail);
                l_objDetail.m_nWeightedAverage = l_stDetail.WeightedAverage;

                CopyBestBuySell(l_stDetail, l_objDetail, 0);

                // The contract fields (expiry, option type, symbol, instrument name, strike) feed
                // the key that AddorUpdate builds, so they must be filled before the object is
                // stored.
                CopyTrailingDetail(l_stDetail, l_objDetail);

                CopyAdditionalInfo(f_objTickerPlantBCXFAOAdditionalInfo, l_objDetail);
                // Must run after CopyCommonDetail, because it compares against the OHLC high and
                // low just copied into the target; run earlier, it would compare stale rates.
                UpdateWeek52HighLow(f_objTickerPlantBCXFAOAdditionalInfo, l_objDetail);
            }
            return 0;
        }

        /// <summary>
        /// Converts without a flag check: header, scrip code, shared detail fields, all five best
        /// buy/sell levels, the contract fields and the additional info, then the 52-week high and
        /// low. The source and target best buy/sell arrays both need at least five elements, or the
        /// loop throws on indexing.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBCXFAOMarketPictureInfo f_stInfoFeedBCXFAOMarketPictureInfo, CTickerPlantBCXFAOAdditionalInfo f_objTickerPlantBCXFAOAdditionalInfo, CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            CopyMsgHeader(f_stInfoFeedBCXFAOMarketPictureInfo, f_objTickerPlantBCXFAOMarketPictureInfo);

            var l_stDetail = f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail;
            var l_objDetail = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail;

            l_objDetail.m_nScripCode = l_stDetail.ScripCode;
            l_objDetail.m_nFTCode = l_stDetail.FTCode;
            CopyCommonDetail(l_stDetail, l_objDetail);
            l_objDetail.m_nWeightedAverage = l_stDetail.WeightedAverage;

            for (int l_nIndex = 0; l_nIndex < 5; l_nIndex++)
            {
                CopyBestBuySell(l_stDetail, l_objDetail, l_nIndex);
            }

            l_objDetail.m_nExpiryDate = l_stDetail.ExpiaryDate;
            l_objDetail.m_nStrikePrice = l_stDetail.StrikePrice;
            Buffer.BlockCopy(l_stDetail.OptionType, 0, l_objDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(l_stDetail.Symbol, 0, l_objDetail.m_btSymbol, 0, 11);
            Buffer.BlockCopy(l_stDetail.InstrumentTypeName, 0, l_objDetail.m_btInstrumentTypeName, 0, 7);

            CopyAdditionalInfo(f_objTickerPlantBCXFAOAdditionalInfo, l_objDetail);
            UpdateWeek52HighLow(f_objTickerPlantBCXFAOAdditionalInfo, l_objDetail);

            return 0;
        }

        /// <summary>
        /// Copies the detail fields shared by the second and third overloads. Both parameters are
        /// dynamic, so member names and the conversions between field types are resolved at run
        /// time. A renamed or missing member still compiles, but throws RuntimeBinderException when
        /// its line runs.
        /// </summary>
        private static void CopyCommonDetail(dynamic f_stDetail, dynamic f_objDetail)
        {
            f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nOpenRate = f_stDetail.InfoFeedBCXFAOOHLC.OpenRate;
            f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nCloseRate = f_stDetail.InfoFeedBCXFAOOHLC.CloseRate;
            f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate = f_stDetail.InfoFeedBCXFAOOHLC.HighRate;
            f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate = f_stDetail.InfoFeedBCXFAOOHLC.LowRate;
            f_objDetail.m_nTradedValue = f_stDetail.TradedValue;
            f_objDetail.m_nLastTradeRate = f_stDetail.LastTradeRate;
            f_objDetail.m_nLastTradeQty = f_stDetail.LastTradeQty;
            f_objDetail.m_nPreviousCloseRate = f_stDetail.PreviousCloseRate;
            f_objDetail.m_nAssetToken = f_stDetail.AssetToken;
            f_objDetail.m_nNoOfTrades = f_stDetail.NoOfTrades;
            f_objDetail.m_nTradedVolume = f_stDetail.TradedVolume;
            f_objDetail.m_nTotalBuyQty = f_stDetail.TotalBuyQty;
            f_objDetail.m_nTotalSellQty = f_stDetail.TotalSellQty;
            // Same byte-count rule as in the first overload: arrays shorter than 2, 13, 3 or 2
            // bytes make Buffer.BlockCopy throw.
            Buffer.BlockCopy(f_stDetail.TradeValueFlag, 0, f_objDetail.m_btTradeValueFlag, 0, 2);
            Buffer.BlockCopy(f_stDetail.Trend, 0, f_objDetail.m_btTrend, 0, 2);
            f_objDetail.m_nReservedField = f_stDetail.ReservedField;
            f_objDetail.m_nLowerCircuitLimit = f_stDetail.LowerCircuitLimit;
            f_objDetail.m_nUpperCircuitLimit = f_stDetail.UpperCircuitLimit;
            f_objDetail.m_nMarketType = f_stDetail.MarketType;
            f_objDetail.m_nSessionNumber = f_stDetail.SessionNumber;
            Buffer.BlockCopy(f_stDetail.LTPTimeStamp, 0, f_objDetail.m_btLTPTimeStamp, 0, 13);
            Buffer.BlockCopy(f_stDetail.ReserveField1, 0, f_objDetail.m_btReserveField1, 0, 3);
            f_objDetail.m_nReserveField2 = f_stDetail.ReserveField2;
            f_objDetail.m_nNumOfPricePoint = f_stDetail.NumOfPricePoint;
            f_objDetail.m_nReservedField3 = f_stDetail.ReservedField3;
            f_objDetail.m_nIndicativeEquilibriumPrice = f_stDetail.IndicativeEquilibriumPrice;
            f_objDetail.m_nIndicativeEquilibriumQty = f_stDetail.IndicativeEquilibriumQty;
            Buffer.BlockCopy(f_stDetail.SixLakhFlag, 0, f_objDetail.m_btSixLakhFlag, 0, 2);
        }

        /// <summary>
        /// Copies the fields that identify the contract and form part of the storage key, with the
        /// same byte counts as the first overload.
        /// </summary>
        private static void CopyTrailingDetail(dynamic f_stDetail, dynamic f_objDetail)
        {
            f_objDetail.m_nExpiryDate = f_stDetail.ExpiaryDate;
            Buffer.BlockCopy(f_stDetail.OptionType, 0, f_objDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stDetail.Symbol, 0, f_objDetail.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_stDetail.InstrumentTypeName, 0, f_objDetail.m_btInstrumentTypeName, 0, 7);
            f_objDetail.m_nStrikePrice = f_stDetail.StrikePrice;
        }

        /// <summary>
        /// Copies one price level of the best buy/sell depth, selected by f_nIndex, which must be a
        /// valid index in both arrays. The buy count comes from NoOfBuyAtPrice and the sell count
        /// from NoOfAskAtPrice.
        /// </summary>
        private static void CopyBestBuySell(dynamic f_stDetail, dynamic f_objDetail, int f_nIndex)
        {
            f_objDetail.m_objTickerPlantBCXFAOBestBuySell[f_nIndex].m_nBuyQty = f_stDetail.BestBuySell[f_nIndex].BuyQty;
            f_objDetail.m_objTickerPlantBCXFAOBestBuySell[f_nIndex].m_nSellQty = f_stDetail.BestBuySell[f_nIndex].SellQty;
            f_objDetail.m_objTickerPlantBCXFAOBestBuySell[f_nIndex].m_nBuyRate = f_stDetail.BestBuySell[f_nIndex].BuyRate;
            f_objDetail.m_objTickerPlantBCXFAOBestBuySell[f_nIndex].m_nSellRate = f_stDetail.BestBuySell[f_nIndex].SellRate;
            f_objDetail.m_objTickerPlantBCXFAOBestBuySell[f_nIndex].m_nNoOfBuyAtPrice = f_stDetail.BestBuySell[f_nIndex].NoOfBuyAtPrice;
            f_objDetail.m_objTickerPlantBCXFAOBestBuySell[f_nIndex].m_nNoOfAskAtPrice = f_stDetail.BestBuySell[f_nIndex].NoOfAskAtPrice;
        }

        /// <summary>
        /// Overwrites the target's previous-day, week, month, lifetime and 52-week timestamp fields
        /// with the values held in the additional info object, not values from the feed message.
        /// The 52-week prices themselves are set afterwards by UpdateWeek52HighLow.
        /// </summary>
        private static void CopyAdditionalInfo(CTickerPlantBCXFAOAdditionalInfo f_objAdditionalInfo, dynamic f_objDetail)
        {
            f_objDetail.m_nPrevOpenPrice = f_objAdditionalInfo.m_nPrevOpenPrice;
            f_objDetail.m_nPrevLowPrice = f_objAdditionalInfo.m_nPrevLowPrice;
            f_objDetail.m_nPrevHighPrice = f_objAdditionalInfo.m_nPrevHighPrice;
            f_objDetail.m_nPrevClosePrice = f_objAdditionalInfo.m_nPrevClosePrice;
            f_objDetail.m_nPrevATP = f_objAdditionalInfo.m_nPrevATP;
            f_objDetail.m_nPrevWAP = f_objAdditionalInfo.m_nPrevWAP;
            f_objDetail.m_nPrevSettlementPrice = f_objAdditionalInfo.m_nPrevSettlementPrice;
            f_objDetail.m_nPrevOpenInterest = f_objAdditionalInfo.m_nPrevOpenInterest;
            f_objDetail.m_nPrevTotalTradedQty = f_objAdditionalInfo.m_nPrevTotalTradedQty;
            f_objDetail.m_nPrevTotalTradeValue = f_objAdditionalInfo.m_nPrevTotalTradeValue;
            f_objDetail.m_nWeekTotalTradedQty = f_objAdditionalInfo.m_nWeekTotalTradedQty;
            f_objDetail.m_nWeekTotalTradeValue = f_objAdditionalInfo.m_nWeekTotalTradeValue;
            f_objDetail.m_nWeekClosePrice = f_objAdditionalInfo.m_nWeekClosePrice;
            f_objDetail.m_nWeekHighPrice = f_objAdditionalInfo.m_nWeekHighPrice;
            f_objDetail.m_nWeekLowPrice = f_objAdditionalInfo.m_nWeekLowPrice;
            f_objDetail.m_nWeek52HighMsgTimeStamp = f_objAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            f_objDetail.m_nWeek52LowMsgTimeStamp = f_objAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            f_objDetail.m_nLifeTimeHighPrice = f_objAdditionalInfo.m_nLifeTimeHighPrice;
            f_objDetail.m_nLifeTimeLowPrice = f_objAdditionalInfo.m_nLifeTimeLowPrice;
            f_objDetail.m_nMonthHighPrice = f_objAdditionalInfo.m_nMonthHighPrice;
            f_objDetail.m_nMonthLowPrice = f_objAdditionalInfo.m_nMonthLowPrice;
        }

        /// <summary>
        /// Widens the stored 52-week high and low by today's range. High: stored 500 with today's
        /// high 520 gives 520, while today's high 480 keeps 500. Low: stored 300 with today's low
        /// 280 gives 280. A today's rate of 0 or below, or a stored value of exactly 0, goes to the
        /// else branch, so the stored value, 0 included, is copied unchanged.
        /// </summary>
        private static void UpdateWeek52HighLow(CTickerPlantBCXFAOAdditionalInfo f_objAdditionalInfo, dynamic f_objDetail)
        {
            // Today's high/low replaces the stored 52-week value when it goes beyond it
            if (f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate > 0
                && f_objAdditionalInfo.m_nWeek52HighPrice != 0
                && f_objAdditionalInfo.m_nWeek52HighPrice < f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate)
            {
                f_objDetail.m_nWeek52HighPrice = f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nHighRate;
            }
            else
            {
                f_objDetail.m_nWeek52HighPrice = f_objAdditionalInfo.m_nWeek52HighPrice;
            }

            if (f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate > 0
                && f_objAdditionalInfo.m_nWeek52LowPrice != 0
                && f_objAdditionalInfo.m_nWeek52LowPrice > f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate)
            {
                f_objDetail.m_nWeek52LowPrice = f_objDetail.m_objTickerPlantBCXFAOOHLC.m_nLowRate;
            }
            else
            {
                f_objDetail.m_nWeek52LowPrice = f_objAdditionalInfo.m_nWeek52LowPrice;
            }
        }

        /// <summary>
        /// Builds the key from the header and detail, then either updates the existing detail or
        /// creates, fills and inserts a new one. The IsKeyExist check keeps Hashtable.Add from
        /// throwing on a duplicate key. If the key exists but maps to null, nothing is updated and
        /// 0 is still returned.
        /// </summary>
        public short AddorUpdateBCXFAOMarketPictureDetail(CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            string l_strKey = "";
            CBCXFAOMarketPictureDetail l_objDetail;

            var l_objHeader = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader;
            var l_objPictureDetail = f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail;

            if (-1 == CreateKey(l_objHeader.m_nSegmentId, l_objHeader.m_nInstrumentType, l_objPictureDetail.m_nFTCode, l_objPictureDetail.m_nAssetToken,
                l_objPictureDetail.m_btInstrumentTypeName, l_objPictureDetail.m_btSymbol, l_objPictureDetail.m_nExpiryDate, l_objPictureDetail.m_nStrikePrice,
                l_objPictureDetail.m_btOptionType, ref l_strKey))
            {
                // The key is rebuilt from the filled object, so it depends on the conversion
                // overload having set the segment, instrument type and contract fields beforehand.
                CErrorLog.WriteLog("BCXFAOMarketPictureInfo.cs", "AddorUpdateBCXFAOMarketPictureDetail()", " CreateKey() Failed.", 42);
                return -1;
            }

            if (1 == IsKeyExist(l_strKey))
            {
                l_objDetail = (CBCXFAOMarketPictureDetail)m_objBCXFAOMarketPictureHashtable[l_strKey];
                if (l_objDetail != null)
                {
                    l_objDetail.UpdateBCXFAOMarketPictureDetail(f_objTickerPlantBCXFAOMarketPictureInfo);
                }
            }
            else
            {
                l_objDetail = new CBCXFAOMarketPictureDetail();
                l_objDetail.UpdateBCXFAOMarketPictureDetail(f_objTickerPlantBCXFAOMarketPictureInfo);
                m_objBCXFAOMarketPictureHashtable.Add(l_strKey, l_objDetail);
            }
            return 0;
        }

        /// <summary>
        /// Joins nine values with '|' in a fixed order: segment, instrument type, FT code, asset
        /// token, instrument name, symbol, expiry, strike, option type. Each byte field becomes the
        /// text returned by CCommonFunctions.RemoveTrailingNullChar. For example, segment 5, type
        /// 2, FT code 10, token 1234, expiry 0 and strike 0 yield
        /// "5|2|10|1234|&lt;name&gt;|&lt;symbol&gt;|0|0|&lt;option&gt;". Callers must pass the same
        /// values to reach the same entry.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nAssetToken, byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strBCXFAOMarketPictureKey)
        {
            f_strBCXFAOMarketPictureKey = f_nSegmentId.ToString() + "|"
                + f_nInstrumentType.ToString() + "|"
                + f_nFTCode.ToString() + "|"
                + f_nAssetToken.ToString() + "|"
                + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentType) + "|"
                + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + "|"
                + f_nExpiryDate.ToString() + "|"
                + f_nStrikePrice.ToString() + "|"
                + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, matching the short status values the
        /// callers compare against.
        /// </summary>
        private short IsKeyExist(string f_strBCXFAOMarketPictureKey)
        {
            if (m_objBCXFAOMarketPictureHashtable.ContainsKey(f_strBCXFAOMarketPictureKey))
                return 1;
            return 0;
        }

        private short Cleanup()
        {
            m_objBCXFAOMarketPictureHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Looks up one picture by its contract fields and lets the stored detail fill
        /// f_objTickerPlantBCXFAOMarketPictureInfo. Returns -1 when the key is absent or the
        /// detail's own lookup fails.
        /// </summary>
        public short GetBCXFAOMarketPictureInfo(int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType, byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            string l_strKey = "";
            CBCXFAOMarketPictureDetail l_objDetail = new CBCXFAOMarketPictureDetail();

            // The key always uses segment 36 and instrument type 1, so only entries stored with
            // those header values can be found; any other entry returns -1 as if it were missing.
            if (-1 == CreateKey(36, 1, f_nFTCode, f_nAssetToken, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_strKey))
            {
                return -1;
            }

            if (1 != IsKeyExist(l_strKey))
            {
                return -1;
            }

            l_objDetail = (CBCXFAOMarketPictureDetail)m_objBCXFAOMarketPictureHashtable[l_strKey];
            if (-1 == l_objDetail.GetBCXFAOMarketPictureDetail(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_objTickerPlantBCXFAOMarketPictureInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes one contract from the stored detail, building the key with the same fixed
        /// segment and instrument type as the lookup. Returns -1 when the key is absent or the
        /// detail delete fails, and the outer table is then left unchanged.
        /// </summary>
        public short DeleteBCXFAOMarketPictureInfo(int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType, byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice)
        {
            string l_strKey = "";
            CBCXFAOMarketPictureDetail l_objDetail;

            if (-1 == CreateKey(36, 1, f_nFTCode, f_nAssetToken, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_strKey))
            {
                CErrorLog.WriteLog("BCXFAOMarketPictureInfo.cs", "DeleteBCXFAOMarketPictureInfo()", "CreateKey() Failed.", 42);
                return -1;
            }

            if (1 != IsKeyExist(l_strKey))
            {
                return -1;
            }

            l_objDetail = (CBCXFAOMarketPictureDetail)m_objBCXFAOMarketPictureHashtable[l_strKey];
            if (l_objDetail != null)
            {
                if (-1 == l_objDetail.DeleteBCXFAOMarketPictureDetail(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice))
                {
                    return -1;
                }

                // The outer entry is dropped only when the detail's GetDetailHashCount reaches 0,
                // so the key remains while the detail still holds other records.
                if (l_objDetail.GetDetailHashCount() == 0)
                {
                    m_objBCXFAOMarketPictureHashtable.Remove(l_strKey);
                }
            }
            return 0;
        }

        /// <summary>
        /// Empties the whole table. The Count test only skips the call when the table is already
        /// empty, and the end state is the same either way.
        /// </summary>
        public void Clear()
        {
            if (m_objBCXFAOMarketPictureHashtable.Count != 0)
            {
                m_objBCXFAOMarketPictureHashtable.Clear();
            }
        }
    }
}
