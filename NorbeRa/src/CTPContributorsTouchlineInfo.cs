/*
 * Front end for touchline records of both spot and forward instruments. ConvertStructToClassInfo
 * fills a CLorvaDexTPContributorsFOREXTouchline from a feed struct plus additional data, deriving
 * the 52-week high and low. AddOrUpdateTPContributorTouchlineInfo then reads the header instrument
 * type set there and routes the record to the forward store for 2 or the spot store for 1. The Get
 * and Delete calls for each kind go to the matching store by FTCode and composite symbol and pass
 * back 0 or -1. CleanUp empties both stores.
 */
using System;
namespace NorbeRa

{
    public class CTPContributorsTouchlineInfo
    {
        #region FileLevel Variables

        /// <summary>
        /// Spot store, whose keys use segment 17 and instrument type 1.
        /// </summary>
        private CTPContributorSpotTouchlineInfo m_objTPContributorSpotTouchlineInfo ;
        /// <summary>
        /// Forward store, whose keys use segment 17 and instrument type 2; both fields are set in
        /// the constructor.
        /// </summary>
        private CTPContributorFWDTouchlineInfo  m_objTPContributorFWDTouchlineInfo   ;
        #endregion

        #region Public Methods
        public CTPContributorsTouchlineInfo()
        {
            m_objTPContributorSpotTouchlineInfo = new CTPContributorSpotTouchlineInfo() ;
            m_objTPContributorFWDTouchlineInfo  = new CTPContributorFWDTouchlineInfo()  ;
        }
        /// <summary>
        /// Writes every field into the caller's object and always returns 0. All three arguments
        /// must be non-null, and their byte arrays must be long enough for the fixed copy lengths
        /// below. Otherwise a NullReferenceException, or an ArgumentException from
        /// Buffer.BlockCopy, ends the call partway with the object half filled.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXTouchline f_stInfoFeedTPContributorsFOREXTouchline,CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId      = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.SegmentId      ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.InstrumentType ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory    = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgCategory    ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode        = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgCode        ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength      = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgLength      ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp   = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgTimeStamp   ;
            // Copies exactly 12 bytes, so both arrays need at least that length.
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgVersion             , 0, f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion             , 0, 12); 

            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nClosePrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.ClosePrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nHighPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nLowPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nOpenPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.OpenPrice;
            // The 41 composite symbol bytes copied here, together with the FTCode below, later
            // form the store keys, so a record converted with a different symbol lands in a
            // different entry.
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXTouchline.CompositeSymbol , 0 , f_objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol, 0 , 41) ;
            // The exchange symbol and source take 21 bytes each, under the same length rule.
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXTouchline.ExchangeSymbol  , 0 , f_objTickerPlantTPContributorsFOREXTouchline.m_btExchangeSymbol , 0 , 21) ;
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXTouchline.Source          , 0 , f_objTickerPlantTPContributorsFOREXTouchline.m_btSource         , 0 , 21) ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nLastTradedTime  = f_stInfoFeedTPContributorsFOREXTouchline.LastTradedTime ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nBestBuyOrderPrice   = f_stInfoFeedTPContributorsFOREXTouchline.BestBuyOrderPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nBestBuyOrderQty     = f_stInfoFeedTPContributorsFOREXTouchline.BestBuyOrderQty;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nBestSellOrderPrice  = f_stInfoFeedTPContributorsFOREXTouchline.BestSellOrderPrice ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nBestSellOrderQty    = f_stInfoFeedTPContributorsFOREXTouchline.BestSellOrderQty;
            // The stores key on this FTCode at both levels.
            f_objTickerPlantTPContributorsFOREXTouchline.m_nFTCode              = f_stInfoFeedTPContributorsFOREXTouchline.FTCode ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nLastTradedPrice     = f_stInfoFeedTPContributorsFOREXTouchline.LastTradedPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nLastTradedQty       = f_stInfoFeedTPContributorsFOREXTouchline.LastTradedQty;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nLastUpdateTime      = f_stInfoFeedTPContributorsFOREXTouchline.LastUpdateTime;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nNetChange           = f_stInfoFeedTPContributorsFOREXTouchline.NetChange;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPercentNetChange    = f_stInfoFeedTPContributorsFOREXTouchline.PercentNetChange ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPreviousCloseRate   = f_stInfoFeedTPContributorsFOREXTouchline.PreviousCloseRate;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPriceMultiplier     = f_stInfoFeedTPContributorsFOREXTouchline.PriceMultiplier;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nTotalTradedQty      = f_stInfoFeedTPContributorsFOREXTouchline.TotalTradedQty;
            // For the 52-week high, take a stored high of 120. Today's high of 130 replaces it and
            // stamps CCommonFunctions.CurrentTimeStamp, while today's high of 110 keeps 120 and
            // its stored timestamp. A high of 0 or less skips the comparison and carries the
            // stored values over.
            if(f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nHighPrice > 0)
            {
                // The test is strict, so a high equal to the stored one keeps the stored
                // timestamp. A stored high of 0 is never replaced here, so the result stays 0 even
                // when today's high is positive.
                if((f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice != 0)&&(f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice < f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nHighPrice))
                {
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nHighPrice ;
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp ;
                }
                else
                {
                    // Every path sets the price and its timestamp together from the same source.
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice ;
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighMsgTimeStamp ;
                }
            }
            else
            {
                f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice ;
                f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighMsgTimeStamp ;
            }
            // The 52-week low mirrors the high with the comparison reversed. A stored low of 95
            // and today's low of 90 give 90 with the current timestamp, while today's 97 keeps 95.
            if(f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nLowPrice > 0)
            {
                // A stored low of 0 is kept as it is, since this branch needs a nonzero stored
                // value.
                if((f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice != 0) && (f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice > f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nLowPrice))
                {
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantTPContributorsFOREXOHLC.m_nLowPrice ;
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp ;
                }
                else
                {
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice ;
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowMsgTimeStamp ;
                }
            }
            else
            {
                // A low price of 0 or less skips the comparison, and the stored 52-week low and
                // its timestamp carry over.
                f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice ;
                f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowMsgTimeStamp ;
            }
            // Previous high, low and open come from the additional data, not from the feed struct.
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPrevHigh = f_objTickerPlantTPContributorsFOREXAdditional	.m_nPrevHighPrice ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPrevLow	 = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevLowPrice ;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPrevOpen = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevOpenPrice ;
            return 0;
        }  
        /// <summary>
        /// Returns -1 when the forward store has no bucket for the FTCode or no entry for the
        /// symbol. Otherwise it returns 0 with the caller's object filled.
        /// </summary>
        public Int16 GetTPContributorFWDTouchlineRecord(Int32 f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if(-1  == m_objTPContributorFWDTouchlineInfo.GetTPContributoprFWDTouchlineInfo(f_nFTCode,f_btCompositeSymbol,f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same contract, applied to the spot store.
        /// </summary>
        public Int16 GetTPContributorSpotTouchlineRecord(Int32 f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if(-1  == m_objTPContributorSpotTouchlineInfo.GetTPContributorSpotTouchlineInfo(f_nFTCode,f_btCompositeSymbol,f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 when the forward record is absent. The store drops the FTCode bucket when its
        /// last record goes.
        /// </summary>
        public Int16 DeleteTPContributorFWDTouchlineRecord(Int32 f_nFTCode,byte[] f_btCompositeSymbol)
        {
            if(-1  == m_objTPContributorFWDTouchlineInfo.DeleteTPContributorFWDTouchlineInfo(f_nFTCode,f_btCompositeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Spot counterpart of the delete above.
        /// </summary>
        public Int16 DeleteTPContributorSpotTouchlineRecord(Int32 f_nFTCode,byte[] f_btCompositeSymbol)
        {
            if(-1  == m_objTPContributorSpotTouchlineInfo.DeleteTPContributorSpotTouchlineInfo(f_nFTCode,f_btCompositeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Routes by header instrument type alone: 2 goes to the forward store, 1 goes to the spot
        /// store, and any other value such as 0 returns -1 without storing. The header segment id
        /// is not consulted, because both stores build keys with segment 17.
        /// </summary>
        public Int16 AddOrUpdateTPContributorTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if(f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 2)
            {
                if(-1 == m_objTPContributorFWDTouchlineInfo.UpdateTPContributorFWDTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
                {
                    return -1;
                }
                return 0;
            }
            else if(f_objTickerPlantTPContributorsFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                if(-1 == m_objTPContributorSpotTouchlineInfo.UpdateTPContributorSpotTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
                {
                    return -1;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Null checks guard both stores, which the constructor sets. Each store clears its buckets
        /// before its own table.
        /// </summary>
        public void CleanUp()
        {
            if(m_objTPContributorFWDTouchlineInfo != null)
            {
                m_objTPContributorFWDTouchlineInfo.CleanUp() ;
            }
            if(m_objTPContributorSpotTouchlineInfo != null)
            {
                m_objTPContributorSpotTouchlineInfo.CleanUp() ;
            }
        }
        #endregion
       
    }
}
