/*
 * Keeps one money-market touchline holder per instrument key in a hashtable and moves data in and
 * out of it through CTickerPlantMoneyMarketTouchline objects. ConvertStructToClassInfo first turns
 * a marshalled wire struct into such an object, and AddOrUpdateMoneyMarketTouchlineInfo then files
 * it under a key built from the object's own segment, instrument type, FTCode and exchange symbol.
 * GetMoneyMarketTouchlineInfo and DeleteMoneyMarketTouchlineInfo rebuild the key from an FTCode
 * and an exchange symbol, with the segment fixed to money markets and the instrument type fixed to
 * money. Only entries stored with those two values can therefore be read or removed. Cleanup
 * empties the whole store.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MoneyMarket
{
    /// <summary>
    /// Store of the latest money-market touchline per instrument, keyed as CMoneyMarketScripInfo
    /// keys the scrip master: segment|type|FTCode|exchange symbol.
    /// </summary>
    public class CMoneyMarketTouchlineInfo
    {
        /// <summary>
        /// Each key string maps to one CMoneyMarketTouchline. An entry is created on the first add
        /// for its key and is afterwards updated in place, not replaced. Hashtable allows many
        /// readers but only one writer at a time.
        /// </summary>
        private Hashtable m_objMoneyMarketTouchlineHashtable = new Hashtable();

        /// <summary>
        /// Copies the wire struct into the caller's object; returns 0.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedMoneyMarketsTouchline f_stInfoFeedMoneyMarketTouchline, CTickerPlantMoneyMarketTouchline f_objTickerPlantMoneyMarketTouchline)
        {
            // Any exception from a copy is caught, logged with code 19, and -1 is returned.
            // Examples are a null source or destination array, or a destination shorter than the
            // count. Fields assigned before the failing statement keep their new values.
            try
            {
                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMoneyMarketTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMoneyMarketTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMoneyMarketTouchline.InfoFeedMsgHeader.MsgCategory;
                // The message code is not taken from the wire header but set to the terminal
                // touchline code, so every converted object reports that code whatever the feed
                // sent.
                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CMoneyMarketConstants.TerminalMoneyMktMsgTypes.TERMINAL_MONEYMARKETS_TOUCHLINE_MSG_CODE;
                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMoneyMarketTouchline.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMoneyMarketTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                // The 12-byte count has to fit both the header's version array and m_btMsgVersion,
                // or BlockCopy throws and the method returns -1.
                Buffer.BlockCopy(f_stInfoFeedMoneyMarketTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nOpenRate = f_stInfoFeedMoneyMarketTouchline.InfoFeedMoneyMarketsOHLC.OpenRate;
                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nHighRate = f_stInfoFeedMoneyMarketTouchline.InfoFeedMoneyMarketsOHLC.HighRate;
                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nLowRate = f_stInfoFeedMoneyMarketTouchline.InfoFeedMoneyMarketsOHLC.LowRate;
                f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nCloseRate = f_stInfoFeedMoneyMarketTouchline.InfoFeedMoneyMarketsOHLC.CloseRate;

                // These counts (21, 21, 65, 101 and 7) equal the SizeConst values in
                // tagInfoFeedMoneyMarketsTouchline, so each copy takes the whole wire field
                // including its last byte. The destination arrays need at least that many bytes.
                Buffer.BlockCopy(f_stInfoFeedMoneyMarketTouchline.Symbol, 0, f_objTickerPlantMoneyMarketTouchline.m_btSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedMoneyMarketTouchline.ExchangeSymbol, 0, f_objTickerPlantMoneyMarketTouchline.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedMoneyMarketTouchline.SymbolInfo, 0, f_objTickerPlantMoneyMarketTouchline.m_btSymbolInfo, 0, 65);
                Buffer.BlockCopy(f_stInfoFeedMoneyMarketTouchline.SourceName, 0, f_objTickerPlantMoneyMarketTouchline.m_btSourceName, 0, 101);
                Buffer.BlockCopy(f_stInfoFeedMoneyMarketTouchline.ShortSourceName, 0, f_objTickerPlantMoneyMarketTouchline.m_btShortSourceName, 0, 7);

                f_objTickerPlantMoneyMarketTouchline.m_nFTCode = f_stInfoFeedMoneyMarketTouchline.FTCode;
                f_objTickerPlantMoneyMarketTouchline.m_nContributorCode = f_stInfoFeedMoneyMarketTouchline.ContributorCode;
                f_objTickerPlantMoneyMarketTouchline.m_nRegionCode = f_stInfoFeedMoneyMarketTouchline.RegionCode;
                f_objTickerPlantMoneyMarketTouchline.m_nCityCode = f_stInfoFeedMoneyMarketTouchline.CityCode;
                f_objTickerPlantMoneyMarketTouchline.m_nPriceMultiplier = f_stInfoFeedMoneyMarketTouchline.PriceMultiplier;
                f_objTickerPlantMoneyMarketTouchline.m_nBidRate = f_stInfoFeedMoneyMarketTouchline.BidRate;
                f_objTickerPlantMoneyMarketTouchline.m_nAskRate = f_stInfoFeedMoneyMarketTouchline.AskRate;
                f_objTickerPlantMoneyMarketTouchline.m_nPercentNetChange = f_stInfoFeedMoneyMarketTouchline.PercentNetChange;
                f_objTickerPlantMoneyMarketTouchline.m_nNetChange = f_stInfoFeedMoneyMarketTouchline.NetChange;
                f_objTickerPlantMoneyMarketTouchline.m_nLastTradedRate = f_stInfoFeedMoneyMarketTouchline.LastTradedRate;
                f_objTickerPlantMoneyMarketTouchline.m_nLastTradedTime = f_stInfoFeedMoneyMarketTouchline.LastTradedTime;
                f_objTickerPlantMoneyMarketTouchline.m_nPreviousCloseRate = f_stInfoFeedMoneyMarketTouchline.PreviousCloseRate;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CMoneyMarketTouchlineInfo.cs", " ConvertStructToClassInfo()", ex.Message, (short)19);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Stores a copy of the touchline under its key, replacing the one held before.
        /// </summary>
        public Int16 AddOrUpdateMoneyMarketTouchlineInfo(CTickerPlantMoneyMarketTouchline f_objTickerPlantMoneyMarketTouchline)
        {
            String l_strKey = "";
            // CreateKey's return value is not checked. The key uses the segment and instrument
            // type carried in the object's header, which ConvertStructToClassInfo copied from the
            // wire.
            CMoneyMarketScripInfo.CreateKey(f_objTickerPlantMoneyMarketTouchline.GetSegmentId(), f_objTickerPlantMoneyMarketTouchline.GetInstrumentType(), f_objTickerPlantMoneyMarketTouchline.m_nFTCode, f_objTickerPlantMoneyMarketTouchline.m_btExchangeSymbol, ref l_strKey);

            CMoneyMarketTouchline l_objMoneyMarketTouchline = (CMoneyMarketTouchline)m_objMoneyMarketTouchlineHashtable[l_strKey];
            // The first touchline for a key adds an empty holder before the update, so new and
            // known instruments share one path. A later add with the same key reaches the existing
            // holder instead of calling Add again, which would throw on a duplicate key.
            if (l_objMoneyMarketTouchline == null)
            {
                l_objMoneyMarketTouchline = new CMoneyMarketTouchline();
                m_objMoneyMarketTouchlineHashtable.Add(l_strKey, l_objMoneyMarketTouchline);
            }
            // The holder's update result is not passed on; every call that gets this far returns
            // 0.
            l_objMoneyMarketTouchline.UpdateMoneyMarketTouchline(f_objTickerPlantMoneyMarketTouchline);
            return 0;
        }

        /// <summary>
        /// Copies the stored touchline into the caller's object; -1 when none is stored.
        /// </summary>
        public Int16 GetMoneyMarketTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantMoneyMarketTouchline f_objTickerPlantMoneyMarketTouchline)
        {
            String l_strKey = "";
            // The segment and instrument type are fixed here, unlike in
            // AddOrUpdateMoneyMarketTouchlineInfo. A touchline stored with any other segment or
            // type gets a different key, and this lookup returns -1 for it.
            CMoneyMarketScripInfo.CreateKey((int)CTickerPlantConstants.TICKERPLANT_SEGMENTS.TICKERPLANT_SEGMENT_MONEYMARKETS, (int)CMoneyMarketConstants.InfoFeedMoneyMarketInstrumentTypes.INFOFEED_MONEY_MARKET_MONEY, f_nFTCode, f_btExchangeSymbol, ref l_strKey);

            // The Hashtable indexer returns null for an absent key instead of throwing, which the
            // null test below relies on.
            CMoneyMarketTouchline l_objMoneyMarketTouchline = (CMoneyMarketTouchline)m_objMoneyMarketTouchlineHashtable[l_strKey];
            if (l_objMoneyMarketTouchline == null)
                return -1;

            // The result is whatever the holder's GetMoneyMarketTouchline returns; this method
            // only adds the -1 for a missing key.
            return l_objMoneyMarketTouchline.GetMoneyMarketTouchline(f_objTickerPlantMoneyMarketTouchline);
        }

        /// <summary>
        /// Removes the stored touchline; -1 when none is stored.
        /// </summary>
        public Int16 DeleteMoneyMarketTouchlineInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            String l_strKey = "";
            CMoneyMarketScripInfo.CreateKey((int)CTickerPlantConstants.TICKERPLANT_SEGMENTS.TICKERPLANT_SEGMENT_MONEYMARKETS, (int)CMoneyMarketConstants.InfoFeedMoneyMarketInstrumentTypes.INFOFEED_MONEY_MARKET_MONEY, f_nFTCode, f_btExchangeSymbol, ref l_strKey);

            // Uses the same fixed segment and type as the lookup, so this removes exactly what
            // GetMoneyMarketTouchlineInfo would find.
            if (!m_objMoneyMarketTouchlineHashtable.ContainsKey(l_strKey))
                return -1;

            m_objMoneyMarketTouchlineHashtable.Remove(l_strKey);
            return 0;
        }

        /// <summary>
        /// Drops every stored touchline; gets return -1 until new adds arrive.
        /// </summary>
        public void Cleanup()
        {
            m_objMoneyMarketTouchlineHashtable.Clear();
        }
    }
}
