/*
 * Fronts two touchline stores, one for forward instruments and one for spot instruments, and
 * prepares the touchline objects they hold. ConvertStructToClassInfo copies a feed touchline into
 * a touchline object, taking its 52-week high and low and its previous open, high and low from an
 * additional-detail object. AddOrUpdateIntlFOREXTouchlineInfo then routes the object by the
 * instrument type in its header, while the get and delete methods pick the store by their own
 * name. Both stores are created in the constructor and are held for the life of this object.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CINTL_FOREXTouchlineInfo
    {
        CINTL_FOREXFwdTouchlineInfo m_objINTL_FOREXFwdTouchlineInfo;
        CINTL_FOREXSpotTouchlineInfo m_objINTL_FOREXSpotTouchlineInfo;

        public CINTL_FOREXTouchlineInfo()
        {
            m_objINTL_FOREXFwdTouchlineInfo = new CINTL_FOREXFwdTouchlineInfo();
            m_objINTL_FOREXSpotTouchlineInfo = new CINTL_FOREXSpotTouchlineInfo();
        }

        /// <summary>
        /// Fills the touchline object from the feed struct, then merges the 52-week extremes.
        /// Today's high or low wins only if it beats a nonzero stored value; otherwise the stored
        /// value and its stamp are copied. The additional object is only read.
        /// AddOrUpdateINTL_FOREXAdditionalDetail applies the same rule to it, so both paths give
        /// the same price whichever runs first. Both objects and their arrays must be non-null.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedIntlFOREXTouchline f_stInfoFeedIntlFOREXTouchline, CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional, CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is fixed to TouchlineData, not read from the feed.
            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (short)MsgCode.TouchlineData;
            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // The 12-byte version copy is skipped when the feed has no version, leaving the
            // object's version bytes as they were.
            if (f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nOpenRate = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.OpenRate;
            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate;
            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate;
            f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.CloseRate;

            f_objTickerPlantIntlFOREXTouchline.m_nFTCode = f_stInfoFeedIntlFOREXTouchline.FTCode;
            f_objTickerPlantIntlFOREXTouchline.m_nAskRate = f_stInfoFeedIntlFOREXTouchline.AskRate;
            f_objTickerPlantIntlFOREXTouchline.m_nBidRate = f_stInfoFeedIntlFOREXTouchline.BidRate;
            f_objTickerPlantIntlFOREXTouchline.m_nCityCode = f_stInfoFeedIntlFOREXTouchline.CityCode;
            f_objTickerPlantIntlFOREXTouchline.m_nContributorCode = f_stInfoFeedIntlFOREXTouchline.ContributorCode;
            f_objTickerPlantIntlFOREXTouchline.m_nLastTradedRate = f_stInfoFeedIntlFOREXTouchline.LastTradedRate;
            f_objTickerPlantIntlFOREXTouchline.m_nLastTradedTime = f_stInfoFeedIntlFOREXTouchline.LastTradedTime;
            f_objTickerPlantIntlFOREXTouchline.m_nNetChange = f_stInfoFeedIntlFOREXTouchline.NetChange;
            f_objTickerPlantIntlFOREXTouchline.m_nPercentNetChange = f_stInfoFeedIntlFOREXTouchline.PercentNetChange;
            f_objTickerPlantIntlFOREXTouchline.m_nPreviousCloseRate = f_stInfoFeedIntlFOREXTouchline.PreviousCloseRate;
            f_objTickerPlantIntlFOREXTouchline.m_nPriceMultiplier = f_stInfoFeedIntlFOREXTouchline.PriceMultiplier;
            f_objTickerPlantIntlFOREXTouchline.m_nRegionCode = f_stInfoFeedIntlFOREXTouchline.RegionCode;

            // Symbol copies are always 21 bytes, and Buffer.BlockCopy throws if a source or
            // destination array is null or shorter.
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXTouchline.Symbol, 0, f_objTickerPlantIntlFOREXTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXTouchline.ExchangeSymbol, 0, f_objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol, 0, 21);

            // The comparisons use the high just copied into the OHLC object, which equals the
            // feed's HighRate.
            if (f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate > 0)
            {
                // Example: stored 1500 and today 1520 give 1520 with the current stamp, while
                // today 1490 gives 1500 with the stored stamp. A stored 0 is always passed
                // through, even when today's high is positive.
                if (f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice != 0 && f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice < f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate)
                {
                    f_objTickerPlantIntlFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate;
                    f_objTickerPlantIntlFOREXTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantIntlFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice;
                    f_objTickerPlantIntlFOREXTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighMsgTimeStamp;
                }
            }
            else
            {
                // With no positive high today, the stored value and stamp are used as they are.
                f_objTickerPlantIntlFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice;
                f_objTickerPlantIntlFOREXTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighMsgTimeStamp;
            }

            if (f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate > 0)
            {
                // The same rule reversed for lows: stored 1200 and today 1180 give 1180 and the
                // current stamp, while today 1250 keeps 1200 and its stamp.
                if (f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice != 0 && f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice > f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate)
                {
                    f_objTickerPlantIntlFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate;
                    f_objTickerPlantIntlFOREXTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
                }
                else
                {
                    f_objTickerPlantIntlFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice;
                    f_objTickerPlantIntlFOREXTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowMsgTimeStamp;
                }
            }
            else
            {
                f_objTickerPlantIntlFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice;
                f_objTickerPlantIntlFOREXTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowMsgTimeStamp;
            }

            // Previous-session open, high and low come only from the additional object, not from
            // the feed.
            f_objTickerPlantIntlFOREXTouchline.m_nPrevHigh = f_objTickerPlantIntlFOREXAddditional.m_nPrevHighPrice;
            f_objTickerPlantIntlFOREXTouchline.m_nPrevLow = f_objTickerPlantIntlFOREXAddditional.m_nPrevLowPrice;
            f_objTickerPlantIntlFOREXTouchline.m_nPrevOpen = f_objTickerPlantIntlFOREXAddditional.m_nPrevOpenPrice;
            return 0;
        }

        /// <summary>
        /// Forwards to the forward store; any result other than -1 is reported as 0.
        /// </summary>
        public short GetIntlFOREXFwdTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            if (-1 == m_objINTL_FOREXFwdTouchlineInfo.GetIntlFOREXFwdTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Follows the same pattern against the spot store.
        /// </summary>
        public short GetIntlFOREXSpotTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            if (-1 == m_objINTL_FOREXSpotTouchlineInfo.GetIntlFOREXSpotTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes from the forward store only; a spot entry with the same FT code and symbol is
        /// not affected.
        /// </summary>
        public short DeleteIntlFOREXFwdTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objINTL_FOREXFwdTouchlineInfo.DeleteIntlFOREXFwdTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        public short DeleteIntlFOREXSpotTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objINTL_FOREXSpotTouchlineInfo.DeleteIntlFOREXSpotTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Routes by the header's instrument type, which ConvertStructToClassInfo copied from the
        /// feed. FUTIDX goes to the forward store and SPTCUR to the spot store, and any other type
        /// is logged and rejected with -1. A store's -1 is logged and passed on, and any other
        /// result becomes 0.
        /// </summary>
        public short AddOrUpdateIntlFOREXTouchlineInfo(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            if ((short)InstrumentCategory.FUTIDX == f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                if (-1 == m_objINTL_FOREXFwdTouchlineInfo.UpdateIntlFOREXFwdTouchlineInfo(f_objTickerPlantIntlFOREXTouchline))
                {
                    CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "AddOrUpdateIntlFOREXTouchlineInfo()", "UpdateIntlFOREXFwdTouchlineInfo() Failed.", (short)ErrorLevel.High);
                    return -1;
                }
                return 0;
            }
            else if ((short)InstrumentCategory.SPTCUR == f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                if (-1 == m_objINTL_FOREXSpotTouchlineInfo.UpdateIntlFOREXSpotTouchlineInfo(f_objTickerPlantIntlFOREXTouchline))
                {
                    CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "AddOrUpdateIntlFOREXTouchlineInfo()", "UpdateIntlFOREXSpotTouchlineInfo() Failed.", (short)ErrorLevel.High);
                    return -1;
                }
                return 0;
            }
            else
            {
                CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "AddOrUpdateIntlFOREXTouchlineInfo()", "AddOrUpdateIntlFOREXTouchlineInfo() Failed.", (short)ErrorLevel.High);
                return -1;
            }
        }

        /// <summary>
        /// Asks both stores to clean up; the fields keep referring to the same store objects
        /// afterwards.
        /// </summary>
        public void CleanUp()
        {
            if (null != m_objINTL_FOREXFwdTouchlineInfo)
            {
                m_objINTL_FOREXFwdTouchlineInfo.CleanUp();
            }
            if (null != m_objINTL_FOREXSpotTouchlineInfo)
            {
                m_objINTL_FOREXSpotTouchlineInfo.CleanUp();
            }
        }
    }
}
