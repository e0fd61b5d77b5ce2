/*
 * Keeps a keyed cache of NSE debt touchline records and builds the touchline objects that go into
 * it. Touchline objects are filled either from a live feed struct plus stored additional info, or
 * from additional info alone layered on top of the cached record. Each record sits in a
 * CNSEDEBTTouchlineDetail held in one Hashtable. The key is a '|'-joined string from CreateKey.
 * AddOrUpdate keys on the record's own header segment and instrument type, while Get and Delete
 * always key on enSegmentId.DEBT and 6, so Get and Delete find only records stored under those two
 * values.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Summary description for CNSEDEBTTouchlineInfo.
    /// </summary>
    public class CNSEDEBTTouchlineInfo
    {
        /// <summary>
        /// Maps the CreateKey string to a CNSEDEBTTouchlineDetail. Entries are added only by
        /// AddOrUpdateNSEDEBTTouchlineInfo. DeleteNSEDEBTTouchlineInfo removes an entry once its
        /// detail holds nothing, and Cleanup empties the whole table.
        /// </summary>
        private Hashtable m_objNSEDEBTTouchlineInfoHashtable = new Hashtable();
        
        /// <summary>
        /// Fills the touchline output from a live feed struct, then overlays the slower-changing
        /// fields from the additional info. The hashtable is neither read nor written here. The
        /// caller must pass an output whose arrays are already allocated, because every copy writes
        /// into existing arrays. Buffer.BlockCopy throws if a source or destination array is
        /// shorter than the fixed byte counts used below.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEDEBTTouchline f_stInfoFeedNSEDEBTTouchline,
            CTickerPlantNSEDEBTAdditional f_objNSEDEBTAdditionalInfo,CTickerPlantNSEDEBTTouchline   f_objTickerPlantNSEDEBTTouchline)
            {
            #region ConvertStructToClassInfo

            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId=f_stInfoFeedNSEDEBTTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEDEBTTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEDEBTTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is always set to 1 here, whatever the feed carries, and the other
            // overload does the same, so both paths produce touchlines with the same code.
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp=f_stInfoFeedNSEDEBTTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // The length is copied only when the feed header's version is non-null. Otherwise the
            // output keeps whatever length it held before.
            if(null != f_stInfoFeedNSEDEBTTouchline.InfoFeedMsgHeader.MsgVersion)
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgLength=f_stInfoFeedNSEDEBTTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantNSEDEBTTouchline.m_nFTCode=f_stInfoFeedNSEDEBTTouchline.FTCode;
            // A null Instrument or Symbol leaves the output's previous bytes in place. The fixed
            // counts of 7 and 11 require both source arrays to have at least that many bytes.
            if(null != f_stInfoFeedNSEDEBTTouchline.Instrument)
                Buffer.BlockCopy(f_stInfoFeedNSEDEBTTouchline.Instrument,0,f_objTickerPlantNSEDEBTTouchline.m_btInstrument,0,7);
            if(null != f_stInfoFeedNSEDEBTTouchline.Symbol)
                Buffer.BlockCopy(f_stInfoFeedNSEDEBTTouchline.Symbol,0,f_objTickerPlantNSEDEBTTouchline.m_btSymbol,0,11);
            f_objTickerPlantNSEDEBTTouchline.m_nMaturityDate=f_stInfoFeedNSEDEBTTouchline.MaturityDate;
            f_objTickerPlantNSEDEBTTouchline.m_nIssueDate=f_stInfoFeedNSEDEBTTouchline.IssueDate;
            f_objTickerPlantNSEDEBTTouchline.m_nSettlementDay=f_stInfoFeedNSEDEBTTouchline.SettlementDay;
            f_objTickerPlantNSEDEBTTouchline.m_btMarketType=f_stInfoFeedNSEDEBTTouchline.MarketType;
            // Five depth levels per side are copied index by index, so the feed arrays and the
            // output arrays must each hold at least five elements.
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[0].BestBuyOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[0].m_nBestBuyOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[0].BestBuyOrderQty;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[1].m_nBestBuyOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[1].BestBuyOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[1].m_nBestBuyOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[1].BestBuyOrderQty;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[2].m_nBestBuyOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[2].BestBuyOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[2].m_nBestBuyOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[2].BestBuyOrderQty;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[3].m_nBestBuyOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[3].BestBuyOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[3].m_nBestBuyOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[3].BestBuyOrderQty;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[4].m_nBestBuyOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[4].BestBuyOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[4].m_nBestBuyOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestBuy[4].BestBuyOrderQty;

            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[0].BestSellOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[0].m_nBestSellOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[0].BestSellOrderQty;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[1].m_nBestSellOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[1].BestSellOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[1].m_nBestSellOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[1].BestSellOrderQty;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[2].m_nBestSellOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[2].BestSellOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[2].m_nBestSellOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[2].BestSellOrderQty;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[3].m_nBestSellOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[3].BestSellOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[3].m_nBestSellOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[3].BestSellOrderQty;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[4].m_nBestSellOrderPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[4].BestSellOrderPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[4].m_nBestSellOrderQty=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTBestSell[4].BestSellOrderQty;

            f_objTickerPlantNSEDEBTTouchline.m_nLastTradedPrice=f_stInfoFeedNSEDEBTTouchline.LastTradedPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nTotalTradedQty=f_stInfoFeedNSEDEBTTouchline.TotalTradedQty;
            f_objTickerPlantNSEDEBTTouchline.m_btSecurityStatus=f_stInfoFeedNSEDEBTTouchline.SecurityStatus;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nOpenPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.OpenPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.HighPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.LowPrice;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nClosePrice=f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.ClosePrice;
            f_objTickerPlantNSEDEBTTouchline.m_nAverageTradedPrice=f_stInfoFeedNSEDEBTTouchline.AverageTradedPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nTotalBuyQty=f_stInfoFeedNSEDEBTTouchline.TotalBuyQty;
            f_objTickerPlantNSEDEBTTouchline.m_nTotalSellQty=f_stInfoFeedNSEDEBTTouchline.TotalSellQty;
            f_objTickerPlantNSEDEBTTouchline.m_nTotalTurnover=f_stInfoFeedNSEDEBTTouchline.TotalTurnover;
            f_objTickerPlantNSEDEBTTouchline.m_nPreviousClosePrice=f_stInfoFeedNSEDEBTTouchline.PreviousClosePrice;
            // Merges today's high into the stored 52-week high. For example, with a stored 10500
            // and today's high 10700 the result is 10700, and with today's high 10300 the stored
            // 10500 is kept. A stored value of 0 is kept as 0 even when today's high is positive.
            if(0 < f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice)
            {
                if(0 != f_objNSEDEBTAdditionalInfo.m_nWeek52HighPrice
                    &&f_objNSEDEBTAdditionalInfo.m_nWeek52HighPrice<f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEDEBTTouchline.m_nWeek52HighPrice=f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEDEBTTouchline.m_nWeek52HighPrice=f_objNSEDEBTAdditionalInfo.m_nWeek52HighPrice;
                }
            }
            else
            {
                // A high of zero or below, as when nothing has traded yet, never replaces the
                // stored 52-week high.
                f_objTickerPlantNSEDEBTTouchline.m_nWeek52HighPrice=f_objNSEDEBTAdditionalInfo.m_nWeek52HighPrice;
            }
            // Mirrors the high logic with the comparison reversed. With a stored 9800 and today's
            // low 9700 the result is 9700, and with today's low 9900 the stored 9800 stays. Again
            // a stored 0 stays 0.
            if(0 < f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice)
            {
                if(0 !=f_objNSEDEBTAdditionalInfo.m_nWeek52LowPrice
                    &&f_objNSEDEBTAdditionalInfo.m_nWeek52LowPrice>f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEDEBTTouchline.m_nWeek52LowPrice=f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEDEBTTouchline.m_nWeek52LowPrice=f_objNSEDEBTAdditionalInfo.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEDEBTTouchline.m_nWeek52LowPrice=f_objNSEDEBTAdditionalInfo.m_nWeek52LowPrice;
            }


            // From here on every value comes from the additional info rather than the feed. Unlike
            // Instrument and Symbol, these arrays are copied without a null check, so the
            // additional info must have all of them allocated at the stated lengths.
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btIssueName,0,f_objTickerPlantNSEDEBTTouchline.m_btIssueName,0,7);
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btIssueDesc,0,f_objTickerPlantNSEDEBTTouchline.m_btIssueDesc,0,101);

            f_objTickerPlantNSEDEBTTouchline.m_nLastIPDate=f_objNSEDEBTAdditionalInfo.m_nLastIPDate;
            f_objTickerPlantNSEDEBTTouchline.m_nNextIPDate=f_objNSEDEBTAdditionalInfo.m_nNextIPDate;
            f_objTickerPlantNSEDEBTTouchline.m_nPriceMultiplier=f_objNSEDEBTAdditionalInfo.m_nPriceMultiplier;
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btCouponFrequency,0,f_objTickerPlantNSEDEBTTouchline.m_btCouponFrequency,0,13);
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btISIN,0,f_objTickerPlantNSEDEBTTouchline.m_btISIN,0,26);
            f_objTickerPlantNSEDEBTTouchline.m_nFaceValue=f_objNSEDEBTAdditionalInfo.m_nFaceValue;
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btCreditRatings,0,f_objTickerPlantNSEDEBTTouchline.m_btCreditRatings,0,151);
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btCompanyName,0,f_objTickerPlantNSEDEBTTouchline.m_btCompanyName,0,51);

            f_objTickerPlantNSEDEBTTouchline.m_nPrevLTP=f_objNSEDEBTAdditionalInfo.m_nPrevLTP;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevOpenPrice=f_objNSEDEBTAdditionalInfo.m_nPrevOpenPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevHighPrice=f_objNSEDEBTAdditionalInfo.m_nPrevHighPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevLowPrice=f_objNSEDEBTAdditionalInfo.m_nPrevLowPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevClosePrice=f_objNSEDEBTAdditionalInfo.m_nPrevClosePrice;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevTotalTradeValue=f_objNSEDEBTAdditionalInfo.m_nPrevTotalTradeValue;
            f_objTickerPlantNSEDEBTTouchline.m_nWeekTotalTradeValue=f_objNSEDEBTAdditionalInfo.m_nWeekTotalTradeValue;
            f_objTickerPlantNSEDEBTTouchline.m_nWeekHighPrice=f_objNSEDEBTAdditionalInfo.m_nWeekHighPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nWeekLowPrice=f_objNSEDEBTAdditionalInfo.m_nWeekLowPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nMonthHighPrice=f_objNSEDEBTAdditionalInfo.m_nMonthHighPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nMonthLowPrice=f_objNSEDEBTAdditionalInfo.m_nMonthLowPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nLifeTimeHighPrice=f_objNSEDEBTAdditionalInfo.m_nLifeTimeHighPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nLifeTimeLowPrice=f_objNSEDEBTAdditionalInfo.m_nLifeTimeLowPrice;
            // Exactly 50 indicator slots are copied. Both indicator arrays must have at least 50
            // allocated elements, since each element's members are assigned in place.
            for(int nIndex=0;nIndex<50;nIndex++)
            {
                f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues=f_objNSEDEBTAdditionalInfo.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues;
                f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorType=f_objNSEDEBTAdditionalInfo.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorType;
            }
            
            // The method has no failure path besides exceptions, so callers always receive 0.
            return 0;
            #endregion ConvertStructToClassInfo
        }

        /// <summary>
        /// Refreshes a touchline from additional info alone. It starts from the cached record when
        /// one exists, so the market-data fields (depth, last traded price, OHLC and so on) come
        /// from the cache. Settlement day, market type and the like are not touched below and keep
        /// their cached or prior values.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantNSEDEBTAdditional f_objNSEDEBTAdditionalInfo,CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            #region ConvertStructToClassInfo
            // Fills the output from the cache. The lookup key uses the fixed DEBT segment and type
            // 6, so a record stored under any other header values is treated as absent. A return
            // of -1 means no entry, or the detail lookup failed.
            if(-1 == GetNSEDEBTTouchlineInfo(f_objNSEDEBTAdditionalInfo.m_nFTCode,
                f_objNSEDEBTAdditionalInfo.m_btInstrument,
                f_objNSEDEBTAdditionalInfo.m_btSymbol,
                f_objNSEDEBTAdditionalInfo.m_nMaturityDate,
                f_objTickerPlantNSEDEBTTouchline)
                )
            {
                //no existing record

                if(null != f_objNSEDEBTAdditionalInfo.m_btSymbol)
                {
                    // With no cached record, the identity bytes are seeded from the additional
                    // info so the output can later be keyed by AddOrUpdateNSEDEBTTouchlineInfo.
                    // Only Symbol is null-checked before both copies.
                    Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btSymbol,0,
                        f_objTickerPlantNSEDEBTTouchline.m_btSymbol,0,11);
                    Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btInstrument,0,
                        f_objTickerPlantNSEDEBTTouchline.m_btInstrument,0,7);   
                }
            }

            // The header is overwritten from the additional info even when a cached record was
            // found. Its segment and instrument type therefore decide the key used when this
            // object is next stored.
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId=f_objNSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType=f_objNSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory=f_objNSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgCode=1;
            f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp=f_objNSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            if(null != f_objNSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion)
                f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nMsgLength=f_objNSEDEBTAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_objTickerPlantNSEDEBTTouchline.m_nFTCode=f_objNSEDEBTAdditionalInfo.m_nFTCode;
            f_objTickerPlantNSEDEBTTouchline.m_nMaturityDate=f_objNSEDEBTAdditionalInfo.m_nMaturityDate;
            f_objTickerPlantNSEDEBTTouchline.m_nIssueDate=f_objNSEDEBTAdditionalInfo.m_nIssueDate;

            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btIssueName,0,f_objTickerPlantNSEDEBTTouchline.m_btIssueName,0,7);
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btIssueDesc,0,f_objTickerPlantNSEDEBTTouchline.m_btIssueDesc,0,101);

            f_objTickerPlantNSEDEBTTouchline.m_nLastIPDate=f_objNSEDEBTAdditionalInfo.m_nLastIPDate;
            f_objTickerPlantNSEDEBTTouchline.m_nNextIPDate=f_objNSEDEBTAdditionalInfo.m_nNextIPDate;
            f_objTickerPlantNSEDEBTTouchline.m_nPriceMultiplier=f_objNSEDEBTAdditionalInfo.m_nPriceMultiplier;
            f_objTickerPlantNSEDEBTTouchline.m_nIssueDate=f_objNSEDEBTAdditionalInfo.m_nIssueDate;
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btCouponFrequency,0,f_objTickerPlantNSEDEBTTouchline.m_btCouponFrequency,0,13);
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btISIN,0,f_objTickerPlantNSEDEBTTouchline.m_btISIN,0,26);
            f_objTickerPlantNSEDEBTTouchline.m_nFaceValue=f_objNSEDEBTAdditionalInfo.m_nFaceValue;
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btCreditRatings,0,f_objTickerPlantNSEDEBTTouchline.m_btCreditRatings,0,151);
            Buffer.BlockCopy(f_objNSEDEBTAdditionalInfo.m_btCompanyName,0,f_objTickerPlantNSEDEBTTouchline.m_btCompanyName,0,51);
            f_objTickerPlantNSEDEBTTouchline.m_nPrevLTP=f_objNSEDEBTAdditionalInfo.m_nPrevLTP;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevOpenPrice=f_objNSEDEBTAdditionalInfo.m_nPrevOpenPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevHighPrice=f_objNSEDEBTAdditionalInfo.m_nPrevHighPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevLowPrice=f_objNSEDEBTAdditionalInfo.m_nPrevLowPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevClosePrice=f_objNSEDEBTAdditionalInfo.m_nPrevClosePrice;
            f_objTickerPlantNSEDEBTTouchline.m_nPrevTotalTradeValue=f_objNSEDEBTAdditionalInfo.m_nPrevTotalTradeValue;
            f_objTickerPlantNSEDEBTTouchline.m_nWeekTotalTradeValue=f_objNSEDEBTAdditionalInfo.m_nWeekTotalTradeValue;

            f_objTickerPlantNSEDEBTTouchline.m_nWeekClosePrice=f_objNSEDEBTAdditionalInfo.m_nWeekClosePrice;
            f_objTickerPlantNSEDEBTTouchline.m_nWeekClosePrice=f_objNSEDEBTAdditionalInfo.m_nWeekClosePrice;
            f_objTickerPlantNSEDEBTTouchline.m_nWeekHighPrice=f_objNSEDEBTAdditionalInfo.m_nWeekHighPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nWeekLowPrice=f_objNSEDEBTAdditionalInfo.m_nWeekLowPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nMonthHighPrice=f_objNSEDEBTAdditionalInfo.m_nMonthHighPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nMonthLowPrice=f_objNSEDEBTAdditionalInfo.m_nMonthLowPrice;

            // The OHLC read here was not set by this method. After a successful lookup it is the
            // cached day's high and low; otherwise it is whatever the caller's object already
            // held. The merge then follows the same rules and examples as the other overload.
            if(0 < f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice)
            {
                if(0 != f_objNSEDEBTAdditionalInfo.m_nWeek52HighPrice
                    &&f_objNSEDEBTAdditionalInfo.m_nWeek52HighPrice<f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice)
                {
                    f_objTickerPlantNSEDEBTTouchline.m_nWeek52HighPrice=f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice;
                }
                else
                {
                    f_objTickerPlantNSEDEBTTouchline.m_nWeek52HighPrice=f_objNSEDEBTAdditionalInfo.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEDEBTTouchline.m_nWeek52HighPrice=f_objNSEDEBTAdditionalInfo.m_nWeek52HighPrice;
            }
            if(0 < f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice)
            {
                if(0 !=f_objNSEDEBTAdditionalInfo.m_nWeek52LowPrice
                    &&f_objNSEDEBTAdditionalInfo.m_nWeek52LowPrice>f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice)
                {
                    f_objTickerPlantNSEDEBTTouchline.m_nWeek52LowPrice=f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice;
                }
                else
                {
                    f_objTickerPlantNSEDEBTTouchline.m_nWeek52LowPrice=f_objNSEDEBTAdditionalInfo.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantNSEDEBTTouchline.m_nWeek52LowPrice=f_objNSEDEBTAdditionalInfo.m_nWeek52LowPrice;
            }



            // Lifetime extremes are taken as stored, with no comparison against the day's prices,
            // unlike the 52-week values above.
            f_objTickerPlantNSEDEBTTouchline.m_nLifeTimeHighPrice=f_objNSEDEBTAdditionalInfo.m_nLifeTimeHighPrice;
            f_objTickerPlantNSEDEBTTouchline.m_nLifeTimeLowPrice=f_objNSEDEBTAdditionalInfo.m_nLifeTimeLowPrice;
            // Copies the same 50 indicator slots as the other overload, with the same allocation
            // requirement on both sides.
            for(int nIndex=0;nIndex<50;nIndex++)
            {
                f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues=f_objNSEDEBTAdditionalInfo.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues;
                f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorType=f_objNSEDEBTAdditionalInfo.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorType;
            }
            // Returns 0 whether or not a cached record was found, so the return value cannot tell
            // a new instrument from an existing one.
            return 0;
            #endregion ConvertStructToClassInfo
        }
        /// <summary>
        /// Stores a touchline in the cache, merging it into an existing detail when the key is
        /// already present. The key comes from the record's own header segment and instrument type,
        /// not from the fixed values used by Get and Delete.
        /// </summary>
        public short AddOrUpdateNSEDEBTTouchlineInfo(CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            #region AddOrUpdateNSEDEBTTouchlineInfo
            string sNSEDEBTTouchlineKey="";
            if(-1 == CreateKey(f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                f_objTickerPlantNSEDEBTTouchline.m_nFTCode,
                f_objTickerPlantNSEDEBTTouchline.m_btInstrument,
                f_objTickerPlantNSEDEBTTouchline.m_btSymbol,
                f_objTickerPlantNSEDEBTTouchline.m_nMaturityDate,
                ref sNSEDEBTTouchlineKey))
            {
                // Logs and returns -1 if key building reports failure, and then nothing is stored.
                CErrorLog.WriteLog("NSEDEBTTouchlineInfo.cs"," AddOrUpdateNSEDEBTTouchlineInfo()",
                    " CreateKey() Failed.",(short)enErrorLevel.ExceptionErr);
                return -1;
            }
            // An existing entry is updated in place, so the same detail object stays in the table
            // and any holder of a reference to it sees the change.
            if(1 == IsKeyExist(sNSEDEBTTouchlineKey))
            {
                CNSEDEBTTouchlineDetail objDetail=
                    (CNSEDEBTTouchlineDetail)m_objNSEDEBTTouchlineInfoHashtable[sNSEDEBTTouchlineKey];
                // A null value stored under the key is skipped silently, and the method still
                // returns 0.
                if(null != objDetail)
                {
                    objDetail.UpdateNSEDEBTTouchlineDetail(f_objTickerPlantNSEDEBTTouchline);   //hashtable already contains key
                }
            }
            else
            {
                // Add is reached only after IsKeyExist returned 0 for this key, which is what
                // keeps Hashtable.Add from throwing on a duplicate key within a single call
                // sequence.
                CNSEDEBTTouchlineDetail objDetail=new CNSEDEBTTouchlineDetail();
                if(null != objDetail)
                {
                    objDetail.UpdateNSEDEBTTouchlineDetail(f_objTickerPlantNSEDEBTTouchline);
                    m_objNSEDEBTTouchlineInfoHashtable.Add(sNSEDEBTTouchlineKey,objDetail);
                }
            }
        
            return 0;
            #endregion AddOrUpdateNSEDEBTTouchlineInfo
        }

        /// <summary>
        /// Joins the identifying fields with '|' into one lookup string. With segment 2, type 6,
        /// FTCode 1234, instrument bytes "GS", symbol bytes "ABC" and maturity 20000, the key is
        /// "2|6|1234|GS|ABC|20000". The separator keeps segment 1 with type 23 ("1|23|...")
        /// distinct from segment 12 with type 3 ("12|3|..."). Static, so callers outside an
        /// instance can build the same key.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int f_nMaturityDate, ref string f_strNSEDEBTTouchlineKey)
        {
            f_strNSEDEBTTouchlineKey =
                f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' +
                f_nMaturityDate.ToString();

            // Every shown path returns 0. Callers still test for -1 and log if it occurs.
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 when absent, matching the short-code style the
        /// callers compare against.
        /// </summary>
        private short IsKeyExist(string f_strNSEDEBTTouchlineKey)
        {
            if(false == m_objNSEDEBTTouchlineInfoHashtable.ContainsKey(f_strNSEDEBTTouchlineKey))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Releases every detail and then empties the table. It differs from CleanUp only in that
        /// final Clear.
        /// </summary>
        public short Cleanup()
        {
            #region Cleanup
            // Each detail is cast without a null check, so this loop relies on the table holding
            // only non-null details. AddOrUpdate adds only newly created ones.
            IDictionaryEnumerator  myEnumerator = m_objNSEDEBTTouchlineInfoHashtable.GetEnumerator();
            while ( myEnumerator.MoveNext() )
            {
                CNSEDEBTTouchlineDetail objDetail=(CNSEDEBTTouchlineDetail)myEnumerator.Value;
                objDetail.CleanUp();
            }
            // Clear runs after the enumeration finishes. Changing the Hashtable while enumerating
            // it would make the next MoveNext throw InvalidOperationException.
            m_objNSEDEBTTouchlineInfoHashtable.Clear();
            return 0;
            #endregion Cleanup
        }

        /// <summary>
        /// Copies the cached record for an instrument into the caller's touchline. Returns -1 when
        /// the key is absent or the detail lookup fails, and 0 otherwise.
        /// </summary>
        public short GetNSEDEBTTouchlineInfo(int f_nFTCode,byte[] f_btInsrtument,byte[] f_btSymbol,int f_nMaturityDate,
            CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            #region GetNSEDEBTTouchlineInfo
            string sNSEDEBTTouchlineKey="";
            CNSEDEBTTouchlineDetail objNSEDEBTTouchlineDetail=new CNSEDEBTTouchlineDetail();

            // Segment and instrument type are fixed to DEBT and 6 here. Only records whose header
            // carried those values when stored can be found.
            if(-1 == CreateKey(
                (int)enSegmentId.DEBT,
                6,
                f_nFTCode,
                f_btInsrtument,
                f_btSymbol,
                f_nMaturityDate,
                ref sNSEDEBTTouchlineKey))
            {
                CErrorLog.WriteLog("NSEDEBTTouchlineInfo.cs"," GetNSEDEBTTouchlineInfo()",
                    " CreateKey() Failed.",(short)enErrorLevel.ExceptionErr);
                return -1;
            }
            if(1 == IsKeyExist(sNSEDEBTTouchlineKey))
            {
                objNSEDEBTTouchlineDetail=(CNSEDEBTTouchlineDetail)m_objNSEDEBTTouchlineInfoHashtable[sNSEDEBTTouchlineKey];
                // If the stored value is null, the output is left untouched and 0 is still
                // returned.
                if(null != objNSEDEBTTouchlineDetail)
                {
                    // The detail does the actual field copy, matching again on FTCode, instrument,
                    // symbol and maturity. Its -1 is passed straight back.
                    if(-1 ==objNSEDEBTTouchlineDetail.GetNSEDEBTTouchlineDetail(f_nFTCode,f_btInsrtument,f_btSymbol,
                        f_nMaturityDate,                        f_objTickerPlantNSEDEBTTouchline))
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
            #endregion GetNSEDEBTTouchlineInfo
        }

        /// <summary>
        /// Thin wrapper over AddOrUpdateNSEDEBTTouchlineInfo that logs and returns -1 when that
        /// call reports failure, and 0 otherwise.
        /// </summary>
        public short UpdateNSEDEBTTouchlineInfo(CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            #region UpdateNSEDEBTTouchlineInfo
            if(-1 == AddOrUpdateNSEDEBTTouchlineInfo(f_objTickerPlantNSEDEBTTouchline))
            {
                CErrorLog.WriteLog("NSEDEBTTouchlineInfo.cs"," UpdateNCDEXFAOTouchlineInfo()",
                    " AddOrUpdateNSEDEBTTouchlineInfo() Failed.",(short)enErrorLevel.ExceptionErr);
                return -1;
            }
            return 0;
            #endregion UpdateNSEDEBTTouchlineInfo
        }

        /// <summary>
        /// Removes one instrument's record. The key uses the same fixed DEBT segment and type 6 as
        /// GetNSEDEBTTouchlineInfo, so the two methods address the same entries.
        /// </summary>
        public short DeleteNSEDEBTTouchlineInfo(int f_nFTCode,byte[] f_btInstrument,byte[] f_btSymbol,int f_nMaturityDate)
        {
            #region DeleteNSEDEBTTouchlineInfo
            string sNSEDEBTTouchlineKey="";
            CNSEDEBTTouchlineDetail objNSEDEBTTouchlineDetail=new CNSEDEBTTouchlineDetail();
            // Logs and returns -1 if key building reports failure. The table is left unchanged in
            // that case.
            if(-1 == CreateKey((int)enSegmentId.DEBT,6,f_nFTCode,f_btInstrument,f_btSymbol,f_nMaturityDate,ref sNSEDEBTTouchlineKey))
            {
                CErrorLog.WriteLog("NSEDEBTTouchlineInfo.cs"," DeleteNSEDEBTTouchlineInfo()"," CreateKey() Failed.",(short)enErrorLevel.ExceptionErr);
                return -1;
            }

            if(1 == IsKeyExist(sNSEDEBTTouchlineKey))
            {
                objNSEDEBTTouchlineDetail=(CNSEDEBTTouchlineDetail)m_objNSEDEBTTouchlineInfoHashtable[sNSEDEBTTouchlineKey];
#region code to implement if null while accessing m_objNSEDEBTTouchlineDetail
                if(null != objNSEDEBTTouchlineDetail)
                {
                    // The detail removes the matching record first. On failure the method returns
                    // -1 and the table entry is kept.
                    if(-1 == objNSEDEBTTouchlineDetail.DeleteNSEDEBTouchlineDetail(f_nFTCode,f_btInstrument,f_btSymbol,f_nMaturityDate))
                    {
                        return -1;
                    }
                    // The table entry is dropped only once its detail is empty. After that, Get
                    // returns -1 for this key and the next AddOrUpdate creates a fresh detail.
                    if(0 == objNSEDEBTTouchlineDetail.GetDetailHashCount())
                    {
                        m_objNSEDEBTTouchlineInfoHashtable.Remove(sNSEDEBTTouchlineKey);
                    }
                }
# endregion code to implement if null while accessing m_objNSEDEBTTouchlineDetail

            }
            else
            {
                // A missing key is reported as -1 rather than treated as already deleted.
                return -1;
            }
            return 0;
            #endregion DeleteNSEDEBTTouchlineInfo
        }
        /// <summary>
        /// Calls CleanUp on every detail but leaves all entries in the table. Keys stay present
        /// afterwards, and IsKeyExist, Get and AddOrUpdate still find them. Use Cleanup when the
        /// table should also be emptied.
        /// </summary>
        public short CleanUp()
        {
            #region CleanUp
            IDictionaryEnumerator  myEnumerator =
                m_objNSEDEBTTouchlineInfoHashtable.GetEnumerator();
            while ( myEnumerator.MoveNext() )
            {
                CNSEDEBTTouchlineDetail objDetail=(CNSEDEBTTouchlineDetail)myEnumerator.Value;
                objDetail.CleanUp();
            }
            return 0;
            #endregion CleanUp
        }
    }
}
