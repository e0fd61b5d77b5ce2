/*
 * Keeps an in-memory Hashtable of market-picture objects and fills the ticker-plant detail records
 * that go into it. The three ConvertStructToClassInfo overloads copy a received feed struct into a
 * CTickerPlantBSECOMMarketPictureDetail. Two of them also merge 52-week and previous-session
 * values from a CTickerPlantBSECOMAdditionalInfo. AddOrUpdateBSECOMTouchlineInfo files the filled
 * record under a "segment|instrument type|FTCode|ScripCode" key, and each value is a
 * CBSECOMMarketPictureDetail. GetBSECOMMarketPictureInfo and DeleteBSECOMMarketPictureInfo rebuild
 * that key with segment 69 and instrument type 1, then pass the full contract identity to the
 * stored object. Results are 0 for success and -1 for failure.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BSECOM
{
    /// <summary>
    /// CBSECOMMarketPictureInfo
    /// </summary>
    public class CBSECOMMarketPictureInfo
    {
        /// <summary>
        /// Maps the four-part key from the private CreateKey to a CBSECOMMarketPictureDetail; for
        /// FTCode 12 and ScripCode 345 under segment 69 and type 1 the key is "69|1|12|345".
        /// Entries are added only by AddOrUpdateBSECOMTouchlineInfo, and are removed only by
        /// DeleteBSECOMMarketPictureInfo once the stored object's detail count reaches zero.
        /// </summary>
        private Hashtable m_objBSECOMMarketPictureHashtable = new Hashtable();

        /// <summary>
        /// CBSECOMMarketPictureInfo
        /// </summary>
        public CBSECOMMarketPictureInfo()
        {

        }

        /// <summary>
        /// ConvertStructToClassInfo
        /// </summary>
        /// <param name="f_stInfoFeedBECOMFAOTouchline"></param>
        /// <param name="f_objTickerPlantBSECOMFAOAdditional"></param>
        /// <param name="f_objTickerPlantBSECOMFAOTouchline"></param>
        /// <returns></returns>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBSECOMMarketPictureDetail f_stInfoFeedBECOMFAOTouchline, CTickerPlantBSECOMAdditionalInfo f_objTickerPlantBSECOMFAOAdditional, CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMFAOTouchline)
        {
            // Fills the target from the feed struct and the additional info with no flag check and
            // no exception handling, so a null argument or a short array throws to the caller. The
            // SegmentId and InstrumentType copied first are what AddOrUpdateBSECOMTouchlineInfo
            // later puts at the front of the table key.
            f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBECOMFAOTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBECOMFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBECOMFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            // The code is fixed at 3 whatever the feed header holds; the four-argument overload
            // writes 1 instead, so the two conversions leave different codes in the target header.
            f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 3;
            f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBECOMFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies exactly 12 bytes. Buffer.BlockCopy throws if either array is null or shorter
            // than 12 bytes, and this overload does not test the source for null first.
            Buffer.BlockCopy(f_stInfoFeedBECOMFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantBSECOMFAOTouchline.m_nExpiryDate = f_stInfoFeedBECOMFAOTouchline.ExpiryDate;
            f_objTickerPlantBSECOMFAOTouchline.m_nFTCode = f_stInfoFeedBECOMFAOTouchline.FTCode;
            f_objTickerPlantBSECOMFAOTouchline.m_nScripCode = f_stInfoFeedBECOMFAOTouchline.ScripCode;
            f_objTickerPlantBSECOMFAOTouchline.m_nAssetToken = f_stInfoFeedBECOMFAOTouchline.AssetToken;
            f_objTickerPlantBSECOMFAOTouchline.m_nNoOfTrades = f_stInfoFeedBECOMFAOTouchline.NoOfTrades;

            // Volume, value and last quantity are taken as the feed reports them, with no
            // accumulation across calls, so each conversion replaces the previous totals in the
            // target.
            f_objTickerPlantBSECOMFAOTouchline.m_nTradedVolume = f_stInfoFeedBECOMFAOTouchline.TradedVolume;
            f_objTickerPlantBSECOMFAOTouchline.m_nTradedValue = f_stInfoFeedBECOMFAOTouchline.TradedValue;
            f_objTickerPlantBSECOMFAOTouchline.m_nLastTradeQty = f_stInfoFeedBECOMFAOTouchline.LastTradeQty;

            // PreviousCloseRate comes from the feed, while m_nPrevClosePrice further down comes
            // from the additional info, so the target ends up carrying both values side by side.
            f_objTickerPlantBSECOMFAOTouchline.m_nPreviousCloseRate = f_stInfoFeedBECOMFAOTouchline.PreviousCloseRate;
            f_objTickerPlantBSECOMFAOTouchline.m_nReservedField = f_stInfoFeedBECOMFAOTouchline.ReservedField;
            f_objTickerPlantBSECOMFAOTouchline.m_nLowerCircuitLimit = f_stInfoFeedBECOMFAOTouchline.LowerCircuitLimit;
            f_objTickerPlantBSECOMFAOTouchline.m_nUpperCircuitLimit = f_stInfoFeedBECOMFAOTouchline.UpperCircuitLimit;
            f_objTickerPlantBSECOMFAOTouchline.m_nWeightedAverage = f_stInfoFeedBECOMFAOTouchline.WeightedAverage;
            f_objTickerPlantBSECOMFAOTouchline.m_nMarketType = f_stInfoFeedBECOMFAOTouchline.MarketType;
            f_objTickerPlantBSECOMFAOTouchline.m_nSessionNumber = f_stInfoFeedBECOMFAOTouchline.SessionNumber;
            f_objTickerPlantBSECOMFAOTouchline.m_nReserveField2 = f_stInfoFeedBECOMFAOTouchline.ReserveField2;
            f_objTickerPlantBSECOMFAOTouchline.m_nNumOfPricePoint = f_stInfoFeedBECOMFAOTouchline.NumOfPricePoint;
            f_objTickerPlantBSECOMFAOTouchline.m_nReservedField3 = f_stInfoFeedBECOMFAOTouchline.ReservedField3;
            f_objTickerPlantBSECOMFAOTouchline.m_nIndicativeEquilibriumPrice = f_stInfoFeedBECOMFAOTouchline.IndicativeEquilibriumPrice;
            f_objTickerPlantBSECOMFAOTouchline.m_nIndicativeEquilibriumQty = f_stInfoFeedBECOMFAOTouchline.IndicativeEquilibriumQty;
            f_objTickerPlantBSECOMFAOTouchline.m_nLastTradeRate = f_stInfoFeedBECOMFAOTouchline.LastTradeRate;
            f_objTickerPlantBSECOMFAOTouchline.m_nStrikePrice = f_stInfoFeedBECOMFAOTouchline.StrikePrice;
            // Copies five depth levels, index 0 to 4, field by field. Both the feed BestBuySell
            // array and the target array need at least five entries; otherwise an
            // IndexOutOfRangeException ends the copy, leaving the levels before it already
            // written.
            for (int ln32Loop = 0; ln32Loop < 5; ln32Loop++)
            {
                f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMBestBuyBestSell[ln32Loop].m_nBuyRate = f_stInfoFeedBECOMFAOTouchline.BestBuySell[ln32Loop].BuyRate;
                f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMBestBuyBestSell[ln32Loop].m_nBuyQty = f_stInfoFeedBECOMFAOTouchline.BestBuySell[ln32Loop].BuyQty;
                f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMBestBuyBestSell[ln32Loop].m_nNoOfBuyAtPrice = f_stInfoFeedBECOMFAOTouchline.BestBuySell[ln32Loop].NoOfBuyAtPrice;
                f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMBestBuyBestSell[ln32Loop].m_nSellRate = f_stInfoFeedBECOMFAOTouchline.BestBuySell[ln32Loop].SellRate;
                f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMBestBuyBestSell[ln32Loop].m_nSellQty = f_stInfoFeedBECOMFAOTouchline.BestBuySell[ln32Loop].SellQty;
                f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMBestBuyBestSell[ln32Loop].m_nNoOfAskAtPrice = f_stInfoFeedBECOMFAOTouchline.BestBuySell[ln32Loop].NoOfAskAtPrice;
            }

            // These OHLC values must be in the target before the 52-week steps below, because
            // those steps read today's high and low back from the target rather than from the
            // struct.
            f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nCloseRate = f_stInfoFeedBECOMFAOTouchline.InfoFeedBSECOMOHLC.CloseRate;
            f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nHighRate = f_stInfoFeedBECOMFAOTouchline.InfoFeedBSECOMOHLC.HighRate;
            f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nLowRate = f_stInfoFeedBECOMFAOTouchline.InfoFeedBSECOMOHLC.LowRate;
            f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nOpenRate = f_stInfoFeedBECOMFAOTouchline.InfoFeedBSECOMOHLC.OpenRate;

            f_objTickerPlantBSECOMFAOTouchline.m_nTotalBuyQty = f_stInfoFeedBECOMFAOTouchline.TotalBuyQty;
            f_objTickerPlantBSECOMFAOTouchline.m_nTotalSellQty = f_stInfoFeedBECOMFAOTouchline.TotalSellQty;

            // Only the first 7, 3 and 13 bytes are copied, so each source and target array must be
            // at least that long. Any target bytes past those lengths keep their old contents.
            Buffer.BlockCopy(f_stInfoFeedBECOMFAOTouchline.InstrumentType, 0, f_objTickerPlantBSECOMFAOTouchline.m_btInstrumentType, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedBECOMFAOTouchline.OptionType, 0, f_objTickerPlantBSECOMFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBECOMFAOTouchline.Symbol, 0, f_objTickerPlantBSECOMFAOTouchline.m_btSymbol, 0, 13);


            // The 52-week high is raised only when today's high is positive and the stored 52-week
            // high is non-zero and lower. For example, stored 1500 with today's high 1520 gives
            // 1520, and stored 1500 with a high of 1480 keeps 1500. A stored 0 stays 0 even with a
            // high of 1520, and with no high yet the stored value passes through.
            if (f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nHighRate > 0)
            {
                if ((f_objTickerPlantBSECOMFAOAdditional.m_nWeek52HighPrice != 0) && (f_objTickerPlantBSECOMFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nHighRate))
                    f_objTickerPlantBSECOMFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nHighRate;
                else
                    f_objTickerPlantBSECOMFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantBSECOMFAOAdditional.m_nWeek52HighPrice;
            }
            else
                f_objTickerPlantBSECOMFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantBSECOMFAOAdditional.m_nWeek52HighPrice;

            // This is the mirror rule for the low: today's low replaces the stored 52-week low
            // only when today's low is positive, the stored low is non-zero, and today's low is
            // lower. For example, stored 900 with a low of 880 gives 880, stored 900 with a low of
            // 950 keeps 900, and a low of 0 also keeps 900.
            if (f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nLowRate > 0)
            {
                if ((f_objTickerPlantBSECOMFAOAdditional.m_nWeek52LowPrice != 0) && (f_objTickerPlantBSECOMFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nLowRate))
                    f_objTickerPlantBSECOMFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantBSECOMFAOTouchline.m_objTickerPlantBSECOMOHLC.m_nLowRate;
                else
                    f_objTickerPlantBSECOMFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantBSECOMFAOAdditional.m_nWeek52LowPrice;
            }
            else
                f_objTickerPlantBSECOMFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantBSECOMFAOAdditional.m_nWeek52LowPrice;

            // Previous-session values pass through from the additional info unchanged. This
            // overload does not set PrevLTP, PrevSettlementPrice or the week close, high and low,
            // which the four-argument overload does set.
            f_objTickerPlantBSECOMFAOTouchline.m_nPrevOpenInterest = f_objTickerPlantBSECOMFAOAdditional.m_nPrevOpenInterest;
            f_objTickerPlantBSECOMFAOTouchline.m_nPrevATP = f_objTickerPlantBSECOMFAOAdditional.m_nPrevATP;
            f_objTickerPlantBSECOMFAOTouchline.m_nPrevClosePrice = f_objTickerPlantBSECOMFAOAdditional.m_nPrevClosePrice;
            f_objTickerPlantBSECOMFAOTouchline.m_nPrevLowPrice = f_objTickerPlantBSECOMFAOAdditional.m_nPrevLowPrice;
            f_objTickerPlantBSECOMFAOTouchline.m_nPrevHighPrice = f_objTickerPlantBSECOMFAOAdditional.m_nPrevHighPrice;
            f_objTickerPlantBSECOMFAOTouchline.m_nPrevOpenPrice = f_objTickerPlantBSECOMFAOAdditional.m_nPrevOpenPrice;
            f_objTickerPlantBSECOMFAOTouchline.m_nPrevTotalTradeValue = f_objTickerPlantBSECOMFAOAdditional.m_nPrevTotalTradeValue;
            f_objTickerPlantBSECOMFAOTouchline.m_nPrevTotalTradedQty = f_objTickerPlantBSECOMFAOAdditional.m_nPrevTotalTradedQty;

            // Always 0; any failure in this overload shows up only as an exception.
            return 0;
        }

        /// <summary>
        /// ConvertStructToClassInfo
        /// </summary>
        /// <param name="f_stInfoFeedBSECOMMarketPictureInfo"></param>
        /// <param name="f_objTickerPlantBSECOMMarketPictureInfo"></param>
        /// <param name="f_bNoMDFlag"></param>
        /// <returns></returns>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBSECOMMarketPictureDetail f_stInfoFeedBSECOMMarketPictureInfo, CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureInfo,bool f_bNoMDFlag)
        {
            // With the flag false the target is left untouched and 0 is returned. When the flag is
            // true, this overload also copies MsgLength, TradeValueFlag, Trend, LTPTimeStamp,
            // ReserveField1 and SixLakhFlag, which the other overloads skip. It sets no MsgCode,
            // MarketType, 52-week or previous-session values, so those keep whatever the target
            // already held.
            if (f_bNoMDFlag == true)
            {
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.SegmentId;

                // The version copy is skipped when the feed carries no version array, leaving the
                // target's earlier 12 bytes in place. The byte copies for instrument type, symbol
                // and option type below have no such test and throw on a null source.
                if(f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.MsgVersion!=null)
                    Buffer.BlockCopy(f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantBSECOMMarketPictureInfo.m_nScripCode = f_stInfoFeedBSECOMMarketPictureInfo.ScripCode;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nAssetToken = f_stInfoFeedBSECOMMarketPictureInfo.AssetToken;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nFTCode = f_stInfoFeedBSECOMMarketPictureInfo.FTCode;
                Buffer.BlockCopy(f_stInfoFeedBSECOMMarketPictureInfo.InstrumentType, 0, f_objTickerPlantBSECOMMarketPictureInfo.m_btInstrumentType, 0, 7);
                Buffer.BlockCopy(f_stInfoFeedBSECOMMarketPictureInfo.Symbol, 0, f_objTickerPlantBSECOMMarketPictureInfo.m_btSymbol, 0, 13);
                f_objTickerPlantBSECOMMarketPictureInfo.m_nExpiryDate = f_stInfoFeedBSECOMMarketPictureInfo.ExpiryDate;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nStrikePrice = f_stInfoFeedBSECOMMarketPictureInfo.StrikePrice;
                Buffer.BlockCopy(f_stInfoFeedBSECOMMarketPictureInfo.OptionType, 0, f_objTickerPlantBSECOMMarketPictureInfo.m_btOptionType, 0, 3);
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nOpenRate = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.OpenRate;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nCloseRate = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.CloseRate;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nHighRate = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.HighRate;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nLowRate = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.LowRate;
                // Trade counts and totals are overwritten with the feed's values, not added to
                // what the target held before.
                f_objTickerPlantBSECOMMarketPictureInfo.m_nNoOfTrades = f_stInfoFeedBSECOMMarketPictureInfo.NoOfTrades;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nTradedVolume = f_stInfoFeedBSECOMMarketPictureInfo.TradedVolume;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nTradedValue = f_stInfoFeedBSECOMMarketPictureInfo.TradedValue;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nLastTradeQty = f_stInfoFeedBSECOMMarketPictureInfo.LastTradeQty;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nLastTradeRate = f_stInfoFeedBSECOMMarketPictureInfo.LastTradeRate;

                f_objTickerPlantBSECOMMarketPictureInfo.m_nTotalBuyQty = f_stInfoFeedBSECOMMarketPictureInfo.TotalBuyQty;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nTotalSellQty = f_stInfoFeedBSECOMMarketPictureInfo.TotalSellQty;
                f_objTickerPlantBSECOMMarketPictureInfo.m_btTradeValueFlag = f_stInfoFeedBSECOMMarketPictureInfo.TradeValueFlag;
                f_objTickerPlantBSECOMMarketPictureInfo.m_btTrend = f_stInfoFeedBSECOMMarketPictureInfo.Trend;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nReservedField = f_stInfoFeedBSECOMMarketPictureInfo.ReservedField;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nLowerCircuitLimit = f_stInfoFeedBSECOMMarketPictureInfo.LowerCircuitLimit;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nUpperCircuitLimit = f_stInfoFeedBSECOMMarketPictureInfo.UpperCircuitLimit;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nWeightedAverage = f_stInfoFeedBSECOMMarketPictureInfo.WeightedAverage;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nSessionNumber = f_stInfoFeedBSECOMMarketPictureInfo.SessionNumber;
                f_objTickerPlantBSECOMMarketPictureInfo.m_btLTPTimeStamp= f_stInfoFeedBSECOMMarketPictureInfo.LTPTimeStamp;
                f_objTickerPlantBSECOMMarketPictureInfo.m_btReserveField1= f_stInfoFeedBSECOMMarketPictureInfo.ReserveField1;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nReserveField2= f_stInfoFeedBSECOMMarketPictureInfo.ReserveField2;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nNumOfPricePoint = f_stInfoFeedBSECOMMarketPictureInfo.NumOfPricePoint;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nPreviousCloseRate = f_stInfoFeedBSECOMMarketPictureInfo.PreviousCloseRate;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nReservedField3 = f_stInfoFeedBSECOMMarketPictureInfo.ReservedField3;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nIndicativeEquilibriumPrice = f_stInfoFeedBSECOMMarketPictureInfo.IndicativeEquilibriumPrice;
                f_objTickerPlantBSECOMMarketPictureInfo.m_nIndicativeEquilibriumQty = f_stInfoFeedBSECOMMarketPictureInfo.IndicativeEquilibriumQty;
                f_objTickerPlantBSECOMMarketPictureInfo.m_btSixLakhFlag = f_stInfoFeedBSECOMMarketPictureInfo.SixLakhFlag;


                // Only the best level, index 0, is copied here, with all six of its fields; levels
                // 1 to 4 of the target keep their earlier values.
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nBuyQty = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].BuyQty;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nSellQty = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].SellQty;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nBuyRate = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].BuyRate;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nSellRate = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].SellRate;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nNoOfBuyAtPrice = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].NoOfBuyAtPrice;
                f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nNoOfAskAtPrice = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].NoOfAskAtPrice;
            }

            // Returns 0 in both branches, so the result does not show whether anything was copied.
            return 0;
        }

        /// <summary>
        /// ConvertStructToClassInfo
        /// </summary>
        /// <param name="f_stInfoFeedBSECOMMarketPictureInfo"></param>
        /// <param name="f_objTickerPlantBSECOMAdditionalInfo"></param>
        /// <param name="f_objTickerPlantBSECOMMarketPictureInfo"></param>
        /// <param name="f_bNoMDFlag"></param>
        /// <returns></returns>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBSECOMMarketPictureDetail f_stInfoFeedBSECOMMarketPictureInfo, CTickerPlantBSECOMAdditionalInfo f_objTickerPlantBSECOMAdditionalInfo, CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureInfo, bool f_bNoMDFlag)
        {
            // The flag works as in the three-argument overload: false leaves the target as it was
            // and returns 0. When it is true, feed values and additional info are combined much as
            // in the first overload, with the exception handling described below.
            if (f_bNoMDFlag == true)
            {
                // Every exception inside this block is caught and the method then returns -1.
                // If a copy throws part way, for example a Buffer.BlockCopy on a short or null
                // array, the target keeps the fields set before the failure and older values in
                // the rest.
                try
                {
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.SegmentId;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
                    // Fixed at 1, where the first overload writes 3; the feed header's own message
                    // code is not used.
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
                    Buffer.BlockCopy(f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                    f_objTickerPlantBSECOMMarketPictureInfo.m_nExpiryDate = f_stInfoFeedBSECOMMarketPictureInfo.ExpiryDate;

                    f_objTickerPlantBSECOMMarketPictureInfo.m_nFTCode = f_stInfoFeedBSECOMMarketPictureInfo.FTCode;

                    f_objTickerPlantBSECOMMarketPictureInfo.m_nScripCode = f_stInfoFeedBSECOMMarketPictureInfo.ScripCode;

                    f_objTickerPlantBSECOMMarketPictureInfo.m_nLastTradeRate = f_stInfoFeedBSECOMMarketPictureInfo.LastTradeRate;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPreviousCloseRate = f_stInfoFeedBSECOMMarketPictureInfo.PreviousCloseRate;
                    // PrevClosePrice is taken from the additional info while PreviousCloseRate on
                    // the line above comes from the feed, so both values reach the target.
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevClosePrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevClosePrice;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nStrikePrice = f_stInfoFeedBSECOMMarketPictureInfo.StrikePrice;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nTradedVolume = f_stInfoFeedBSECOMMarketPictureInfo.TradedVolume;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nMarketType = f_stInfoFeedBSECOMMarketPictureInfo.MarketType;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nUpperCircuitLimit = f_stInfoFeedBSECOMMarketPictureInfo.UpperCircuitLimit;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nLowerCircuitLimit = f_stInfoFeedBSECOMMarketPictureInfo.LowerCircuitLimit;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nWeightedAverage = f_stInfoFeedBSECOMMarketPictureInfo.WeightedAverage;

                    // Only four fields of the best level are copied. NoOfBuyAtPrice,
                    // NoOfAskAtPrice and levels 1 to 4 keep whatever the target held before.
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nBuyQty = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].BuyQty;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nBuyRate = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].BuyRate;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nSellRate = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].SellRate;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMBestBuyBestSell[0].m_nSellQty = f_stInfoFeedBSECOMMarketPictureInfo.BestBuySell[0].SellQty;

                    // The OHLC values go into the target first, because the 52-week checks below
                    // read the high and low back from the target.
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nCloseRate = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.CloseRate;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nHighRate = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.HighRate;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nLowRate = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.LowRate;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nOpenRate = f_stInfoFeedBSECOMMarketPictureInfo.InfoFeedBSECOMOHLC.OpenRate;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nTotalBuyQty = f_stInfoFeedBSECOMMarketPictureInfo.TotalBuyQty;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nTotalSellQty = f_stInfoFeedBSECOMMarketPictureInfo.TotalSellQty;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nTradedValue = f_stInfoFeedBSECOMMarketPictureInfo.TradedValue;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nLastTradeQty = f_stInfoFeedBSECOMMarketPictureInfo.LastTradeQty;
                    Buffer.BlockCopy(f_stInfoFeedBSECOMMarketPictureInfo.InstrumentType, 0, f_objTickerPlantBSECOMMarketPictureInfo.m_btInstrumentType, 0, 7);
                    Buffer.BlockCopy(f_stInfoFeedBSECOMMarketPictureInfo.OptionType, 0, f_objTickerPlantBSECOMMarketPictureInfo.m_btOptionType, 0, 3);
                    Buffer.BlockCopy(f_stInfoFeedBSECOMMarketPictureInfo.Symbol, 0, f_objTickerPlantBSECOMMarketPictureInfo.m_btSymbol, 0, 13);

                    // This is the first overload's 52-week high rule written as nested ifs:
                    // today's high wins only if it is positive and the stored non-zero high is
                    // below it. For example, 1500 stored and 1520 today give 1520, while a stored
                    // 0 stays 0.
                    if (f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nHighRate > 0)
                    {
                        if ((f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52HighPrice != 0))
                        {
                            if (f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nHighRate)
                                f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52HighPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nHighRate;
                            else
                                f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52HighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52HighPrice;
                        }
                        else
                            f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52HighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52HighPrice;

                    }
                    else
                        f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52HighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52HighPrice;
                    // This is the same low rule: stored 900 with a low of 880 gives 880. A stored
                    // 0, or a low of 0 or less, keeps the stored value.
                    if (f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nLowRate > 0)
                    {
                        if ((f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52LowPrice != 0))
                        {
                            if (f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nLowRate)
                                f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52LowPrice = f_objTickerPlantBSECOMMarketPictureInfo.m_objTickerPlantBSECOMOHLC.m_nLowRate;
                            else
                                f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52LowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52LowPrice;
                        }
                        else
                            f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52LowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52LowPrice;
                    }
                    else
                        f_objTickerPlantBSECOMMarketPictureInfo.m_nWeek52LowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeek52LowPrice;

                    // Copies a wider set of previous-session and weekly values than the first
                    // overload, including PrevLTP, PrevSettlementPrice and the week close, high
                    // and low.
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevOpenInterest = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevOpenInterest;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevATP = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevATP;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevLTP = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevLTP;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevSettlementPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevSettlementPrice;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevLowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevLowPrice;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevHighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevHighPrice;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevOpenPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevOpenPrice;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevTotalTradeValue = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevTotalTradeValue;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevTotalTradedQty = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevTotalTradedQty;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nWeekClosePrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeekClosePrice;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nWeekHighPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeekHighPrice;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nWeekLowPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nWeekLowPrice;
                    f_objTickerPlantBSECOMMarketPictureInfo.m_nPrevSettlementPrice = f_objTickerPlantBSECOMAdditionalInfo.m_nPrevSettlementPrice;
                }
                catch (Exception)
                {
                    // The exception is neither logged nor rethrown, so -1 is the caller's only
                    // sign that the copy stopped part way.
                    return (-1);
                }
            }
            // Reached with 0 on success, or when the flag is false.
            return 0;
        }
        /// <summary>
        /// GetBSECOMMarketPictureInfo
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nScripCode"></param>
        /// <param name="f_btInstrument"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btoptionType"></param>
        /// <param name="f_objTickerPlantBSECOMMarketPictureDetail"></param>
        /// <returns></returns>
        public Int16 GetBSECOMMarketPictureInfo(Int32 f_nFTCode, Int32 f_nScripCode, byte[] f_btInstrument, byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btoptionType, CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureDetail)
        {
            // The table lookup uses only FTCode and ScripCode, under segment 69 and instrument
            // type 1. Instrument, symbol, expiry, strike and option type are passed on to the
            // stored object, which fills f_objTickerPlantBSECOMMarketPictureDetail.
            string strBSECOMMarketPictureKey = "";

            CBSECOMMarketPictureDetail objBSECOMMarketPictureDetail = new CBSECOMMarketPictureDetail();

            // For FTCode 12 and ScripCode 345 this builds "69|1|12|345". An entry added from a
            // header with any other segment or instrument type cannot be reached through this key.
            if (-1 == CreateKey(69, 1, f_nFTCode, f_nScripCode, ref strBSECOMMarketPictureKey))
            {
                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", " GetBSECOMTouchlineInfo()", " CreateKey() Failed.", (Int16)54);
                return (-1);
            }

            // A missing key returns -1 without logging. A present key whose value is null returns
            // 0 and leaves the output unfilled.
            if (1 == IsKeyExist(strBSECOMMarketPictureKey))
            {
                // The cast holds because AddOrUpdateBSECOMTouchlineInfo is the only method here
                // that stores values, and it stores CBSECOMMarketPictureDetail objects.
                objBSECOMMarketPictureDetail = (CBSECOMMarketPictureDetail)m_objBSECOMMarketPictureHashtable[strBSECOMMarketPictureKey];

                if (null != objBSECOMMarketPictureDetail)
                {
                    // A -1 from the stored object is returned unchanged; any other result from it
                    // counts as success.
                    if (-1 == objBSECOMMarketPictureDetail.GetBSECOMMarketPictureDetail(f_nFTCode, f_nScripCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_objTickerPlantBSECOMMarketPictureDetail))
                        return (-1);
                }
            }
            else
                return (-1);
            return 0;
        }

        /// <summary>
        /// CreateKey
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nScripCode"></param>
        /// <param name="l_strBSECOMMarketPictureKey"></param>
        /// <returns></returns>
        private Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Int32 f_nScripCode, ref string l_strBSECOMMarketPictureKey)
        {
            // Joins the four numbers with '|', so segment 69, type 1, FTCode 12 and ScripCode 345
            // give "69|1|12|345". Decimal integers never contain '|', so different tuples always
            // give different keys, and a negative number keeps its minus sign.
            l_strBSECOMMarketPictureKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nScripCode;
            return 0;
        }
        /// <summary>
        /// CreateKey
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nScripCode"></param>
        /// <param name="f_btInstrument"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btoptionType"></param>
        /// <param name="f_strBSECOMFAOScripKey"></param>
        /// <returns></returns>
        static public Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Int32 f_nScripCode, byte[] f_btInstrument, byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btoptionType, ref string f_strBSECOMFAOScripKey)
        {
            // Builds a nine-part key for one contract. It starts with the same four numbers, then
            // adds the instrument, symbol, expiry, strike and option type, joined by '|'. The
            // three byte arrays each go through CCommonFunctions.RemoveTrailingNullChar first. It
            // is static and reads no table state.
            f_strBSECOMFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nScripCode + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);
            return 0;
        }
        /// <summary>
        /// IsKeyExist
        /// </summary>
        /// <param name="f_strBSECOMMarketPictureKey"></param>
        /// <returns></returns>
        private Int16 IsKeyExist(String f_strBSECOMMarketPictureKey)
        {
            // Returns 1 when the Hashtable holds the key and 0 otherwise; callers compare against
            // 1. The key always comes from CreateKey and is never null, so ContainsKey does not
            // throw here.
            if (!m_objBSECOMMarketPictureHashtable.ContainsKey(f_strBSECOMMarketPictureKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// AddOrUpdateBSECOMTouchlineInfo
        /// </summary>
        /// <param name="f_objTickerPlantBSECOMMarketPictureDetail"></param>
        /// <returns></returns>
        public Int16 AddOrUpdateBSECOMTouchlineInfo(CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureDetail)
        {
            // Unlike the lookup and delete methods, this key uses the segment and instrument type
            // from the record's own header, as set by a ConvertStructToClassInfo overload. Only a
            // header with segment 69 and type 1 makes the entry reachable by those two methods.
            string strBSECOMMarketPictureKey = "";

            if (-1 == CreateKey(f_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantBSECOMMarketPictureDetail.m_nFTCode, f_objTickerPlantBSECOMMarketPictureDetail.m_nScripCode, ref strBSECOMMarketPictureKey))
            {
                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", " AddOrUpdateBSECOMTouchlineInfo()", " CreateKey() Failed.", (Int16)53);
                return (-1);
            }

            CBSECOMMarketPictureDetail objBSECOMMarketPictureDetail;
            // An existing entry is updated in place through its stored object. A null value stored
            // under the key is left as it is, and the call still returns 0.
            if (1 == IsKeyExist(strBSECOMMarketPictureKey))
            {
                // The cast relies on this method being the only writer of table values.
                objBSECOMMarketPictureDetail = (CBSECOMMarketPictureDetail)m_objBSECOMMarketPictureHashtable[strBSECOMMarketPictureKey];

                if (null != objBSECOMMarketPictureDetail)
                    objBSECOMMarketPictureDetail.UpdateBSECOMMarketPictureDetail(f_objTickerPlantBSECOMMarketPictureDetail);
            }
            else
            {
                // For a new key the object is filled before it is added. The IsKeyExist check
                // above keeps Hashtable.Add from throwing on a duplicate key.
                objBSECOMMarketPictureDetail = new CBSECOMMarketPictureDetail();

                if (null != objBSECOMMarketPictureDetail)
                {
                    objBSECOMMarketPictureDetail.UpdateBSECOMMarketPictureDetail(f_objTickerPlantBSECOMMarketPictureDetail);
                    m_objBSECOMMarketPictureHashtable.Add(strBSECOMMarketPictureKey, objBSECOMMarketPictureDetail);
                }
            }

            // Returns 0 once the key is built, whether the entry was new, updated or skipped
            // because its value was null.
            return 0;
        }

        /// <summary>
        /// DeleteBSECOMMarketPictureInfo
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nScripCode"></param>
        /// <param name="f_btInstrument"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btoptionType"></param>
        /// <returns></returns>
        public Int16 DeleteBSECOMMarketPictureInfo(Int32 f_nFTCode, Int32 f_nScripCode, byte[] f_btInstrument, byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btoptionType)
        {
            // Removes one contract's record through the entry found under "69|1|FTCode|ScripCode",
            // then drops that entry once the stored object holds no records.
            string strBSECOMFAOScripKey = "";
            CBSECOMMarketPictureDetail objBSECOMFAOScripDetail = new CBSECOMMarketPictureDetail();

            if (-1 == CreateKey(69, 1, f_nFTCode, f_nScripCode, ref strBSECOMFAOScripKey))
            {
                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", " DeleteBSECOMMarketPictureInfo()", " CreateKey() Failed.", (Int16)54);
                return (-1);
            }

            // A missing key returns -1. A null value under an existing key returns 0 with nothing
            // removed.
            if (1 == IsKeyExist(strBSECOMFAOScripKey))
            {
                objBSECOMFAOScripDetail = (CBSECOMMarketPictureDetail)m_objBSECOMMarketPictureHashtable[strBSECOMFAOScripKey];

                if (null != objBSECOMFAOScripDetail)
                {
                    // If the stored object reports -1, the method returns at once and the table
                    // entry stays, even if it is now empty.
                    if (-1 == objBSECOMFAOScripDetail.DeleteBSECOMTouchlineDetail(f_nFTCode, f_nScripCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
                        return (-1);

                    // The outer entry is removed only when GetDetailHashCount reports 0, so other
                    // records under the same key stay reachable. For example, a count of 1 after a
                    // delete keeps the entry. A later delete that brings the count to 0 removes
                    // the key, so the next AddOrUpdateBSECOMTouchlineInfo for that key starts a
                    // fresh object.
                    if (0 == objBSECOMFAOScripDetail.GetDetailHashCount())
                        m_objBSECOMMarketPictureHashtable.Remove(strBSECOMFAOScripKey);
                }
            }
            else
                return (-1);
            // A result of 0 means only that the inner delete did not report -1; it does not say
            // whether the outer entry was removed.
            return 0;
        }

    }
}
