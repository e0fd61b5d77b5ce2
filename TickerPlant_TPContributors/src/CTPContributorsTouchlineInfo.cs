/*
 * Keeps one touchline store for each FOREX instrument kind: spot, forward, cross currency, MIFOR,
 * MIOIS and TDR. It routes get, delete and add-or-update requests to the store that matches.
 * ConvertStructToClassInfo copies a raw feed struct field by field into a touchline object. It
 * also merges that touchline's day high and low with the 52-week values and previous-day prices
 * held in a separate additional record. AddOrUpdateTPContributorTouchlineInfo chooses the store
 * from the instrument type in the message header. The get and delete wrappers choose it from the
 * method called, so the caller must already know the kind. CleanUp tears every store down.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    public class CTPContributorsTouchlineInfo
    {
        /// <summary>
        /// One store per instrument kind. The constructor creates all six, and CleanUp checks each
        /// for null before using it.
        /// </summary>
        private CTPContributorSpotTouchlineInfo m_objTPContributorSpotTouchlineInfo;
        private CTPContributorFWDTouchlineInfo m_objTPContributorFWDTouchlineInfo;
        private CTPContributorCrossCurrencyTouchlineInfo m_objTPContributorCrossCurrencyTouchlineInfo;
        private CTPContributorFOREXMIFORTouchlineInfo m_objTPContributorFOREXMIFORTouchlineInfo;
        private CTPContributorFOREXMIOISTouchlineInfo m_objTPContributorFOREXMIOISTouchlineInfo;
        private CTPContributorFOREXTDRTouchlineInfo m_objTPContributorFOREXTDRTouchlineInfo;

        public CTPContributorsTouchlineInfo()
        {
            m_objTPContributorSpotTouchlineInfo = new CTPContributorSpotTouchlineInfo();
            m_objTPContributorFWDTouchlineInfo = new CTPContributorFWDTouchlineInfo();            
            m_objTPContributorCrossCurrencyTouchlineInfo = new CTPContributorCrossCurrencyTouchlineInfo();
            m_objTPContributorFOREXMIFORTouchlineInfo = new CTPContributorFOREXMIFORTouchlineInfo();
            m_objTPContributorFOREXMIOISTouchlineInfo = new CTPContributorFOREXMIOISTouchlineInfo();
            m_objTPContributorFOREXTDRTouchlineInfo = new CTPContributorFOREXTDRTouchlineInfo();
        }

        /// <summary>
        /// Fills the touchline object from the feed struct and the additional record, then always
        /// returns 0. The header, OHLC and scalar fields are copied one to one. The destination
        /// byte arrays must already exist with at least the copied lengths, or Buffer.BlockCopy
        /// throws. The 52-week and previous-day fields come from the additional record, adjusted by
        /// the current day's high and low.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXTouchline f_stInfoFeedTPContributorsFOREXTouchline,
                                              CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional, 
                                              CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {

            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgCategory = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgCode = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgLength = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies a fixed 12 bytes of message version, so both arrays must hold at least 12
            // bytes.
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.ClosePrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.OpenPrice;

            // The composite symbol is copied as 41 bytes, and the exchange symbol and source as 21
            // bytes each. Shorter source or destination arrays make BlockCopy throw.
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXTouchline.CompositeSymbol, 0, f_objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, 41);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXTouchline.ExchangeSymbol, 0, f_objTickerPlantTPContributorsFOREXTouchline.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXTouchline.Source, 0, f_objTickerPlantTPContributorsFOREXTouchline.m_btSource, 0, 21);

            f_objTickerPlantTPContributorsFOREXTouchline.m_nLastTradedTime = f_stInfoFeedTPContributorsFOREXTouchline.LastTradedTime;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nBestBuyOrderPrice = f_stInfoFeedTPContributorsFOREXTouchline.BestBuyOrderPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nBestBuyOrderQty = f_stInfoFeedTPContributorsFOREXTouchline.BestBuyOrderQty;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nBestSellOrderPrice = f_stInfoFeedTPContributorsFOREXTouchline.BestSellOrderPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nBestSellOrderQty = f_stInfoFeedTPContributorsFOREXTouchline.BestSellOrderQty;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nFTCode = f_stInfoFeedTPContributorsFOREXTouchline.FTCode;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nLastTradedPrice = f_stInfoFeedTPContributorsFOREXTouchline.LastTradedPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nLastTradedQty = f_stInfoFeedTPContributorsFOREXTouchline.LastTradedQty;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nLastUpdateTime = f_stInfoFeedTPContributorsFOREXTouchline.LastUpdateTime;

            // Net change, percent change, previous close, multiplier and total quantity come
            // straight from the feed, with no recalculation here.
            f_objTickerPlantTPContributorsFOREXTouchline.m_nNetChange = f_stInfoFeedTPContributorsFOREXTouchline.NetChange;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPercentNetChange = f_stInfoFeedTPContributorsFOREXTouchline.PercentNetChange;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPreviousCloseRate = f_stInfoFeedTPContributorsFOREXTouchline.PreviousCloseRate;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPriceMultiplier = f_stInfoFeedTPContributorsFOREXTouchline.PriceMultiplier;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nTotalTradedQty = f_stInfoFeedTPContributorsFOREXTouchline.TotalTradedQty;


            // The 52-week high moves only when today's high is positive, the stored 52-week high
            // is non-zero, and today's high exceeds it. Then the timestamp is set to the current
            // time. For example, a stored 1500 and a day high of 1520 give 1520 with a fresh
            // timestamp. A day high of 1490 keeps 1500 and its old timestamp. A stored value of 0
            // is carried over unchanged.
            if (f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice > 0)
            {
                // The non-zero check means a stored 52-week high of 0 is never replaced by the day
                // high in this method.
                if (f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice < f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice)
                {
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice;
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighMsgTimeStamp;
                }
            }
            else
            {
                // A non-positive day high means the feed carried no high, so the stored 52-week
                // high and its timestamp are copied unchanged.
                f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice;
                f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighMsgTimeStamp;
            }

            // This mirrors the high logic with the comparison reversed. The 52-week low is
            // replaced only when today's low is positive, the stored low is non-zero, and the
            // stored low is above today's low. For example, a stored 1480 and a day low of 1470
            // give 1470 with the current timestamp. A day low of 1490 keeps 1480.
            if (f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice > 0)
            {
                if (f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice > f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice)
                {
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice;
                    f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowMsgTimeStamp;
                }
            }
            else
            {
                // With no positive day low, the stored 52-week low and its timestamp pass through
                // as they are.
                f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice;
                f_objTickerPlantTPContributorsFOREXTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowMsgTimeStamp;
            }

            // The previous high, low and open come only from the additional record, while the
            // previous close was taken from the feed above.
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPrevHigh = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevHighPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPrevLow = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevLowPrice;
            f_objTickerPlantTPContributorsFOREXTouchline.m_nPrevOpen = f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevOpenPrice;
            return 0;
        }

        /// <summary>
        /// Looks up a forward touchline by FT code and composite symbol and fills the caller's
        /// object. A store result of -1 is passed on as -1, and any other result becomes 0.
        /// </summary>
        public short GetTPContributorFWDTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == m_objTPContributorFWDTouchlineInfo.GetTPContributoprFWDTouchlineInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// The same lookup against the spot store, with the same -1/0 mapping.
        /// </summary>
        public short GetTPContributorSpotTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == m_objTPContributorSpotTouchlineInfo.GetTPContributorSpotTouchlineInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// Cross-currency lookup, with the same -1/0 mapping as the other get wrappers.
        /// </summary>
        public short GetTPContributorCrossCurrencyTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == m_objTPContributorCrossCurrencyTouchlineInfo.GetTPContributorCrossCurrencyTouchlineInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// MIFOR lookup, with the same -1/0 mapping.
        /// </summary>
        public short GetTPContributorFOREXMIFORTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == m_objTPContributorFOREXMIFORTouchlineInfo.GetTPContributorFOREXMIFORTouchlineInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// MIOIS lookup, with the same -1/0 mapping.
        /// </summary>
        public short GetTPContributorFOREXMIOISTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == m_objTPContributorFOREXMIOISTouchlineInfo.GetTPContributorFOREXMIOISTouchlineInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// TDR lookup, with the same -1/0 mapping.
        /// </summary>
        public short GetTPContributorFOREXTDRTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == m_objTPContributorFOREXTDRTouchlineInfo.GetTPContributorFOREXTDRTouchlineInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
                return -1;
            else
                return 0;
        }
        

        /// <summary>
        /// Removes a forward touchline keyed by FT code and composite symbol. Only a store result
        /// of -1 is reported as failure, and anything else returns 0.
        /// </summary>
        public short DeleteTPContributorFWDTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol)
        {
            if (-1 == m_objTPContributorFWDTouchlineInfo.DeleteTPContributorFWDTouchlineInfo(f_nFTCode, f_btCompositeSymbol))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// Spot delete. Only -1 from the store counts as failure.
        /// </summary>
        public short DeleteTPContributorSpotTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol)
        {
            if (-1 == m_objTPContributorSpotTouchlineInfo.DeleteTPContributorSpotTouchlineInfo(f_nFTCode, f_btCompositeSymbol))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// Cross-currency delete. Only -1 from the store counts as failure.
        /// </summary>
        public short DeleteTPContributorCrossCurrencyTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol)
        {
            if (-1 == m_objTPContributorCrossCurrencyTouchlineInfo.DeleteTPContributorCrossCurrencyTouchlineInfo(f_nFTCode, f_btCompositeSymbol))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// MIFOR delete. Only -1 from the store counts as failure.
        /// </summary>
        public short DeleteTPContributorFOREXMIFORTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol)
        {
            if (-1 == m_objTPContributorFOREXMIFORTouchlineInfo.DeleteTPContributorFOREXMIFORTouchlineInfo(f_nFTCode, f_btCompositeSymbol))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// MIOIS delete. Only -1 from the store counts as failure.
        /// </summary>
        public short DeleteTPContributorFOREXMIOISTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol)
        {
            if (-1 == m_objTPContributorFOREXMIOISTouchlineInfo.DeleteTPContributorFOREXMIOISTouchlineInfo(f_nFTCode, f_btCompositeSymbol))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// TDR delete. Only -1 from the store counts as failure.
        /// </summary>
        public short DeleteTPContributorFOREXTDRTouchlineRecord(Int32 f_nFTCode, byte[] f_btCompositeSymbol)
        {
            if (-1 == m_objTPContributorFOREXTDRTouchlineInfo.DeleteTPContributorFOREXTDRTouchlineInfo(f_nFTCode, f_btCompositeSymbol))
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// Picks the store from the header's instrument type, so that field must be set first, for
        /// example by ConvertStructToClassInfo. Each branch returns 0 on success. If the store
        /// returns -1, a high-level error naming the failed store call is logged and -1 is
        /// returned.
        /// </summary>
        public short AddOrUpdateTPContributorTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType == (short)ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_FWD)
            {

                if (-1 == m_objTPContributorFWDTouchlineInfo.UpdateTPContributorFWDTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
                {
                    CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorTouchlineInfo()", "UpdateTPContributorFWDTouchlineInfo() Failed.", (short)ENUM_C2_ERROR_LEVEL.ERROR_LEVEL_HIGH);
                    return -1;
                }
                return 0;
            }
            else if (f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType == (short)ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_SPOT)
            {
                if (-1 == m_objTPContributorSpotTouchlineInfo.UpdateTPContributorSpotTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
                {
                    CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorTouchlineInfo()", "UpdateTPContributorSpotTouchlineInfo() Failed.", (short)ENUM_C2_ERROR_LEVEL.ERROR_LEVEL_HIGH);
                    return -1;
                }
                return 0;
            }
            else if (f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType == (short)ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_CROSS_CURRENCY)
            {
                if (-1 == m_objTPContributorCrossCurrencyTouchlineInfo.UpdateTPContributorCrossCurrencyTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
                {
                    CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorTouchlineInfo()", "UpdateTPContributorCrossCurrencyTouchlineInfo() Failed.", (short)ENUM_C2_ERROR_LEVEL.ERROR_LEVEL_HIGH);
                    return -1;
                }
                return 0;
            }
            else if (f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType == (short)ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_MIFOR)
            {
                if (-1 == m_objTPContributorFOREXMIFORTouchlineInfo.UpdateTPContributorFOREXMIFORTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
                {
                    CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorTouchlineInfo()", "UpdateTPContributorFOREXMIFORTouchlineInfo() Failed.", (short)ENUM_C2_ERROR_LEVEL.ERROR_LEVEL_HIGH);
                    return -1;
                }
                return 0;
            }
            else if (f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType == (short)ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_MIOIS)
            {
                if (-1 == m_objTPContributorFOREXMIOISTouchlineInfo.UpdateTPContributorFOREXMIOISTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
                {
                    CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorTouchlineInfo()", "UpdateTPContributorFOREXMIOISTouchlineInfo() Failed.", (short)ENUM_C2_ERROR_LEVEL.ERROR_LEVEL_HIGH);
                    return -1;
                }
                return 0;
            }
            else if (f_objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType == (short)ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_TDR)
            {
                if (-1 == m_objTPContributorFOREXTDRTouchlineInfo.UpdateTPContributorFOREXTDRTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
                {
                    CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorTouchlineInfo()", "UpdateTPContributorFOREXTDRTouchlineInfo() Failed.", (short)ENUM_C2_ERROR_LEVEL.ERROR_LEVEL_HIGH);
                    return -1;
                }
                return 0;
            }
            else
            {
                // Any instrument type outside the six handled kinds is logged as a high-level
                // error and rejected with -1, without touching any store.
                CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs", "AddOrUpdateTPContributorTouchlineInfo()", "AddOrUpdateTPContributorTouchlineInfo() Failed.", (short)ENUM_C2_ERROR_LEVEL.ERROR_LEVEL_HIGH);
                return -1;
            }                            
        }

        /// <summary>
        /// Cleans up the forward, spot, cross-currency, MIFOR, MIOIS and TDR stores, skipping any
        /// that are null.
        /// </summary>
        public void CleanUp()
        {
            if (m_objTPContributorFWDTouchlineInfo != null)
                m_objTPContributorFWDTouchlineInfo.CleanUp();
            if (m_objTPContributorSpotTouchlineInfo != null)
                m_objTPContributorSpotTouchlineInfo.CleanUp();
            if (m_objTPContributorCrossCurrencyTouchlineInfo != null)
                m_objTPContributorCrossCurrencyTouchlineInfo.CleanUp();
            if (m_objTPContributorFOREXMIFORTouchlineInfo != null)
                m_objTPContributorFOREXMIFORTouchlineInfo.CleanUp();
            if (m_objTPContributorFOREXMIOISTouchlineInfo != null)
                m_objTPContributorFOREXMIOISTouchlineInfo.CleanUp();
            if (m_objTPContributorFOREXTDRTouchlineInfo != null)
                m_objTPContributorFOREXTDRTouchlineInfo.CleanUp();
        }

    }
}
