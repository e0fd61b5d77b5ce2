/*
 * Keeps one touchline store for each of five Tullett instrument kinds (bond, money market, FOREX
 * forward, FOREX spot and FX option) and routes every request to the store for that kind. The
 * ConvertStructToClassInfo overloads copy an incoming feed struct field by field into a
 * caller-supplied ticker-plant message object. That object can then go to the matching AddOrUpdate
 * method, which checks the header instrument type before handing it to a store. The Get and Delete
 * methods look a record up by FT code and exchange symbol in one store and reduce that store's
 * result to 0 or -1. CleanUp passes the shutdown call on to every store that is present.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_Tullett
{
    /// <summary>
    /// Holds no record data of its own. All lookups, updates and deletions live in the five store
    /// objects below, and this class only picks which store to call.
    /// </summary>
    public class CTullettTouchlineInfo
    {
        /// <summary>
        /// Bond touchline store. It is used by the bond Get, Delete and AddOrUpdate methods and by
        /// CleanUp.
        /// </summary>
        private CTulletBondTouchlineInfo m_objTulletBondTouchlineInfo;
        /// <summary>
        /// Money-market touchline store. It is reached only through the MM-named methods and
        /// CleanUp.
        /// </summary>
        private CTullettMMTouchlineInfo m_objTullettMMTouchlineInfo;
        /// <summary>
        /// FOREX forward store. It takes the same CTickerPlantTullettFOREXTouchline class as the
        /// spot store, so the method called and the header instrument type decide which store a
        /// record reaches, not the object's type.
        /// </summary>
        private CTullettFOREXFwdTouchlineInfo m_objTullettFOREXFwdTouchlineInfo;
        /// <summary>
        /// FOREX spot store. Its records use the same message class as the forward store but are
        /// kept separately here.
        /// </summary>
        private CTullettFOREXSpotTouchlineInfo m_objTullettFOREXSpotTouchlineInfo;
        /// <summary>
        /// FX option touchline store. It is used by the FX option methods and by CleanUp.
        /// </summary>
        private CTullettFXOptionTouchlineInfo m_objTullettFXOptionTouchlineInfo;

        /// <summary>
        /// Creates all five stores at once, so the forwarding methods below can call them without
        /// null checks. Each store starts in whatever state its own constructor sets up.
        /// </summary>
        public CTullettTouchlineInfo()
        {
            m_objTulletBondTouchlineInfo = new CTulletBondTouchlineInfo();
            m_objTullettFOREXFwdTouchlineInfo = new CTullettFOREXFwdTouchlineInfo();
            m_objTullettMMTouchlineInfo = new CTullettMMTouchlineInfo();
            m_objTullettFOREXSpotTouchlineInfo = new CTullettFOREXSpotTouchlineInfo();
            m_objTullettFXOptionTouchlineInfo = new CTullettFXOptionTouchlineInfo();
        }

        /// <summary>
        /// Copies a FOREX feed struct into the caller's ticker-plant object in this order: header,
        /// rate OHLC, symbols, then scalar rates and codes. The target, its nested header and OHLC
        /// objects, and its byte arrays must already exist, because the method writes into them and
        /// creates nothing. It returns 0 on every path, so a problem shows up as an exception
        /// partway through the copy, never as a return code.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedTullettFOREXTouchline f_stInfoFeedTullettFOREXTouchline, CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            // Segment, instrument type, category, length and timestamp come straight from the feed
            // header. The AddOrUpdate methods later test this instrument type to accept or reject
            // the object.
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTullettFOREXTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTullettFOREXTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTullettFOREXTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is not taken from the feed. It is set to the forward touchline code
            // for every struct that passes through this overload. Whether a converted object
            // belongs in the forward or the spot store depends on the instrument type copied
            // above, not on this code.
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CConstants.TickerFeedTulletMsgTypes.TICKER_TULLET_FOREX_FWD_TOUCHLINE_FEED;
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedTullettFOREXTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTullettFOREXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy copies exactly 12 bytes. It throws ArgumentNullException if either
            // version array is null and ArgumentException if either is shorter than 12 bytes, and
            // by then the header fields above have already been written.
            Buffer.BlockCopy(f_stInfoFeedTullettFOREXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The four OHLC rates go into the nested OHLC object, which must not be null. They are
            // copied unchanged, with no scaling or checks.
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate = f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.CloseRate;
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nHighRate = f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.HighRate;
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nLowRate = f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.LowRate;
            f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate = f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.OpenRate;

            // Both symbols are fixed 21-byte copies. In a destination longer than 21 bytes, the
            // bytes past index 20 keep whatever they held before. A shorter or null array on
            // either side throws. The Get and Delete methods identify records by an FT code and an
            // exchange symbol, the same pair of fields filled here.
            Buffer.BlockCopy(f_stInfoFeedTullettFOREXTouchline.ExchangeSymbol, 0, f_objTickerPlantTullettFOREXTouchline.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTullettFOREXTouchline.Symbol, 0, f_objTickerPlantTullettFOREXTouchline.m_btSymbol, 0, 21);

            // The scalar fields are copied one to one. The price multiplier is copied along with
            // the rates but not applied to them, so every rate keeps the feed's own
            // representation.
            f_objTickerPlantTullettFOREXTouchline.m_nAskRate = f_stInfoFeedTullettFOREXTouchline.AskRate;
            f_objTickerPlantTullettFOREXTouchline.m_nBidRate = f_stInfoFeedTullettFOREXTouchline.BidRate;
            f_objTickerPlantTullettFOREXTouchline.m_nCityCode = f_stInfoFeedTullettFOREXTouchline.CityCode;
            f_objTickerPlantTullettFOREXTouchline.m_nContributorCode = f_stInfoFeedTullettFOREXTouchline.ContributorCode;
            f_objTickerPlantTullettFOREXTouchline.m_nFTCode = f_stInfoFeedTullettFOREXTouchline.FTCode;
            f_objTickerPlantTullettFOREXTouchline.m_nLastTradedRate = f_stInfoFeedTullettFOREXTouchline.LastTradedRate;
            f_objTickerPlantTullettFOREXTouchline.m_nLastTradedTime = f_stInfoFeedTullettFOREXTouchline.LastTradedTime;
            f_objTickerPlantTullettFOREXTouchline.m_nNetChange = f_stInfoFeedTullettFOREXTouchline.NetChange;
            f_objTickerPlantTullettFOREXTouchline.m_nPercentNetChange = f_stInfoFeedTullettFOREXTouchline.PercentNetChange;
            f_objTickerPlantTullettFOREXTouchline.m_nPreviousCloseRate = f_stInfoFeedTullettFOREXTouchline.PreviousCloseRate;
            f_objTickerPlantTullettFOREXTouchline.m_nPriceMultiplier = f_stInfoFeedTullettFOREXTouchline.PriceMultiplier;
            f_objTickerPlantTullettFOREXTouchline.m_nRegionCode = f_stInfoFeedTullettFOREXTouchline.RegionCode;

            return 0;
        }

        /// <summary>
        /// Money-market overload. It has the same steps, field set and exception behaviour as the
        /// FOREX overload. The only difference is the message code it sets.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedTullettMMTouchline f_stInfoFeedTullettMMTouchline, CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTullettMMTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTullettMMTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTullettMMTouchline.InfoFeedMsgHeader.MsgCategory;
            // Sets the money-market touchline code for every struct converted here, whatever code
            // the feed header holds.
            f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CConstants.TickerFeedTulletMsgTypes.TICKER_TULLET_MM_TOUCHLINE_FEED;
            f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedTullettMMTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTullettMMTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // The same fixed 12-byte version copy as in the other overloads. A null or short array
            // throws after the earlier header fields are already set.
            Buffer.BlockCopy(f_stInfoFeedTullettMMTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate = f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.CloseRate;
            f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nHighRate = f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.HighRate;
            f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nLowRate = f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.LowRate;
            f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate = f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.OpenRate;

            // Fixed 21-byte symbol copies. Destination bytes beyond that length are left as they
            // were.
            Buffer.BlockCopy(f_stInfoFeedTullettMMTouchline.ExchangeSymbol, 0, f_objTickerPlantTullettMMTouchline.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTullettMMTouchline.Symbol, 0, f_objTickerPlantTullettMMTouchline.m_btSymbol, 0, 21);

            f_objTickerPlantTullettMMTouchline.m_nAskRate = f_stInfoFeedTullettMMTouchline.AskRate;
            f_objTickerPlantTullettMMTouchline.m_nBidRate = f_stInfoFeedTullettMMTouchline.BidRate;
            f_objTickerPlantTullettMMTouchline.m_nCityCode = f_stInfoFeedTullettMMTouchline.CityCode;
            f_objTickerPlantTullettMMTouchline.m_nContributorCode = f_stInfoFeedTullettMMTouchline.ContributorCode;
            f_objTickerPlantTullettMMTouchline.m_nFTCode = f_stInfoFeedTullettMMTouchline.FTCode;
            f_objTickerPlantTullettMMTouchline.m_nLastTradedRate = f_stInfoFeedTullettMMTouchline.LastTradedRate;
            f_objTickerPlantTullettMMTouchline.m_nLastTradedTime = f_stInfoFeedTullettMMTouchline.LastTradedTime;
            f_objTickerPlantTullettMMTouchline.m_nNetChange = f_stInfoFeedTullettMMTouchline.NetChange;
            f_objTickerPlantTullettMMTouchline.m_nPercentNetChange = f_stInfoFeedTullettMMTouchline.PercentNetChange;
            f_objTickerPlantTullettMMTouchline.m_nPreviousCloseRate = f_stInfoFeedTullettMMTouchline.PreviousCloseRate;
            f_objTickerPlantTullettMMTouchline.m_nPriceMultiplier = f_stInfoFeedTullettMMTouchline.PriceMultiplier;
            f_objTickerPlantTullettMMTouchline.m_nRegionCode = f_stInfoFeedTullettMMTouchline.RegionCode;

            return 0;
        }

        /// <summary>
        /// Bond overload. It does everything the FOREX overload does, then also fills a yield OHLC
        /// object and five yield scalars. The target's nested yield OHLC object must therefore
        /// exist as well, or the copy stops with the rate fields already written.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedTullettBondTouchline f_stInfoFeedTullettBondTouchline, CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTullettBondTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTullettBondTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTullettBondTouchline.InfoFeedMsgHeader.MsgCategory;
            // Sets the bond touchline message code in place of the feed's own, as the other
            // overloads do with their codes.
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CConstants.TickerFeedTulletMsgTypes.TICKER_TULLET_BOND_TOUCHLINE_FEED;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedTullettBondTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTullettBondTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedTullettBondTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate = f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.CloseRate;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nHighRate = f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.HighRate;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nLowRate = f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.LowRate;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate = f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.OpenRate;

            // The yield OHLC is copied separately from the rate OHLC above. The two go into
            // different nested objects and neither is derived from the other.
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nCloseYield = f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.CloseYield;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nHighYield = f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.HighYield;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nLowYield = f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.LowYield;
            f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nOpenYield = f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.OpenYield;

            // The same 21-byte symbol copies as in the other overloads. This keeps the lookup pair
            // (FT code, exchange symbol) in the same shape across every instrument kind.
            Buffer.BlockCopy(f_stInfoFeedTullettBondTouchline.ExchangeSymbol, 0, f_objTickerPlantTullettBondTouchline.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTullettBondTouchline.Symbol, 0, f_objTickerPlantTullettBondTouchline.m_btSymbol, 0, 21);

            f_objTickerPlantTullettBondTouchline.m_nAskRate = f_stInfoFeedTullettBondTouchline.AskRate;
            f_objTickerPlantTullettBondTouchline.m_nBidRate = f_stInfoFeedTullettBondTouchline.BidRate;
            f_objTickerPlantTullettBondTouchline.m_nCityCode = f_stInfoFeedTullettBondTouchline.CityCode;
            f_objTickerPlantTullettBondTouchline.m_nContributorCode = f_stInfoFeedTullettBondTouchline.ContributorCode;
            f_objTickerPlantTullettBondTouchline.m_nFTCode = f_stInfoFeedTullettBondTouchline.FTCode;
            f_objTickerPlantTullettBondTouchline.m_nLastTradedRate = f_stInfoFeedTullettBondTouchline.LastTradedRate;
            f_objTickerPlantTullettBondTouchline.m_nLastTradedTime = f_stInfoFeedTullettBondTouchline.LastTradedTime;
            f_objTickerPlantTullettBondTouchline.m_nNetChange = f_stInfoFeedTullettBondTouchline.NetChange;
            f_objTickerPlantTullettBondTouchline.m_nPercentNetChange = f_stInfoFeedTullettBondTouchline.PercentNetChange;
            f_objTickerPlantTullettBondTouchline.m_nPreviousCloseRate = f_stInfoFeedTullettBondTouchline.PreviousCloseRate;
            f_objTickerPlantTullettBondTouchline.m_nPriceMultiplier = f_stInfoFeedTullettBondTouchline.PriceMultiplier;
            f_objTickerPlantTullettBondTouchline.m_nRegionCode = f_stInfoFeedTullettBondTouchline.RegionCode;
            // The five yield scalars are copied after the common rate fields. Each assignment is
            // independent, so their order has no effect on the result.
            f_objTickerPlantTullettBondTouchline.m_nPreviousCloseYield = f_stInfoFeedTullettBondTouchline.PreviousCloseYield;
            f_objTickerPlantTullettBondTouchline.m_nMidYield = f_stInfoFeedTullettBondTouchline.MidYield;
            f_objTickerPlantTullettBondTouchline.m_nLastTradeYield = f_stInfoFeedTullettBondTouchline.LastTradeYield;
            f_objTickerPlantTullettBondTouchline.m_nBidYield = f_stInfoFeedTullettBondTouchline.BidYield;
            f_objTickerPlantTullettBondTouchline.m_nAskYield = f_stInfoFeedTullettBondTouchline.AskYield;

            return 0;
        }

        /// <summary>
        /// FX option overload. It fills the same fields as the FOREX and money-market overloads,
        /// with no yield data, and sets the FX option message code.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedTullettFXOptionTouchline f_stInfoFeedTullettFXOptionTouchline, CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTullettFXOptionTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTullettFXOptionTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTullettFXOptionTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is the FX option touchline code for every struct that passes
            // through here.
            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CConstants.TickerFeedTulletMsgTypes.TICKER_TULLET_FX_OPTION_TOUCHLINE_FEED;
            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedTullettFXOptionTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTullettFXOptionTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // Same 12-byte version copy and the same exception rules as the other overloads.
            Buffer.BlockCopy(f_stInfoFeedTullettFXOptionTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);


            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate = f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.CloseRate;
            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nHighRate = f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.HighRate;
            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nLowRate = f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.LowRate;
            f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate = f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.OpenRate;

            // Fixed 21-byte symbol copies into the FX option object's arrays, which must already
            // be allocated.
            Buffer.BlockCopy(f_stInfoFeedTullettFXOptionTouchline.ExchangeSymbol, 0, f_objTickerPlantTullettFXOptionTouchline.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTullettFXOptionTouchline.Symbol, 0, f_objTickerPlantTullettFXOptionTouchline.m_btSymbol, 0, 21);

            f_objTickerPlantTullettFXOptionTouchline.m_nAskRate = f_stInfoFeedTullettFXOptionTouchline.AskRate;
            f_objTickerPlantTullettFXOptionTouchline.m_nBidRate = f_stInfoFeedTullettFXOptionTouchline.BidRate;
            f_objTickerPlantTullettFXOptionTouchline.m_nCityCode = f_stInfoFeedTullettFXOptionTouchline.CityCode;
            f_objTickerPlantTullettFXOptionTouchline.m_nContributorCode = f_stInfoFeedTullettFXOptionTouchline.ContributorCode;
            f_objTickerPlantTullettFXOptionTouchline.m_nFTCode = f_stInfoFeedTullettFXOptionTouchline.FTCode;
            f_objTickerPlantTullettFXOptionTouchline.m_nLastTradedRate = f_stInfoFeedTullettFXOptionTouchline.LastTradedRate;
            f_objTickerPlantTullettFXOptionTouchline.m_nLastTradedTime = f_stInfoFeedTullettFXOptionTouchline.LastTradedTime;
            f_objTickerPlantTullettFXOptionTouchline.m_nNetChange = f_stInfoFeedTullettFXOptionTouchline.NetChange;
            f_objTickerPlantTullettFXOptionTouchline.m_nPercentNetChange = f_stInfoFeedTullettFXOptionTouchline.PercentNetChange;
            f_objTickerPlantTullettFXOptionTouchline.m_nPreviousCloseRate = f_stInfoFeedTullettFXOptionTouchline.PreviousCloseRate;
            f_objTickerPlantTullettFXOptionTouchline.m_nPriceMultiplier = f_stInfoFeedTullettFXOptionTouchline.PriceMultiplier;
            f_objTickerPlantTullettFXOptionTouchline.m_nRegionCode = f_stInfoFeedTullettFXOptionTouchline.RegionCode;

            return 0;
        }

        /// <summary>
        /// Asks the forward store to fill the supplied object with the record for this FT code and
        /// exchange symbol. It returns -1 only when the store returns exactly -1. Any other store
        /// result, including other negative values, becomes 0, so callers only ever see 0 or -1.
        /// </summary>
        public short GetTulletFOREXFwdTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFOREXTouchline f_objTickerPlantTulletFOREXTouchline)
        {
            if (-1 == m_objTullettFOREXFwdTouchlineInfo.GetTullettFOREXTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantTulletFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup and 0/-1 mapping against the spot store. The object type is the one the
        /// forward lookup uses, so choosing this method rather than the forward one is what selects
        /// the spot records.
        /// </summary>
        public short GetTulletFOREXSpotTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFOREXTouchline f_objTickerPlantTulletFOREXTouchline)
        {
            if (-1 == m_objTullettFOREXSpotTouchlineInfo.GetTullettFOREXSpotTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantTulletFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Money-market lookup. A store result of exactly -1 gives -1, and anything else gives 0.
        /// </summary>
        public short GetTulletMMTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettMMTouchline f_objTickerPlantTulletMMTouchline)
        {
            if (-1 == m_objTullettMMTouchlineInfo.GetTullettMMTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantTulletMMTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Bond lookup against the bond store. The result is mapped to 0 or -1 the same way as in
        /// the other Get methods.
        /// </summary>
        public short GetTulletBondTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettBondTouchline f_objTickerPlantTulletBondTouchline)
        {
            if (-1 == m_objTulletBondTouchlineInfo.GetTullettBondTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantTulletBondTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// FX option lookup. The supplied object is filled by the FX option store, and the result
        /// is reduced to 0 or -1.
        /// </summary>
        public short GetTulletFXOptionTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFXOptionTouchline f_objTickerPlantTulletFXOptionTouchline)
        {
            if (-1 == m_objTullettFXOptionTouchlineInfo.GetTullettFXOptionTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantTulletFXOptionTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Asks the forward store to remove the record for this FT code and exchange symbol.
        /// Nothing is logged here. As with the Get methods, only a store result of exactly -1
        /// becomes -1 and every other result becomes 0.
        /// </summary>
        public short DeleteTulletFOREXFwdTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objTullettFOREXFwdTouchlineInfo.DeleteTullettFOREXTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes a record from the spot store only. A record with the same key in the forward
        /// store is left untouched.
        /// </summary>
        public short DeleteTulletFOREXSpotTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objTullettFOREXSpotTouchlineInfo.DeleteTullettFOREXSpotTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Money-market delete. The result is mapped to 0 or -1 as in the other Delete methods.
        /// </summary>
        public short DeleteTulletMMTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objTullettMMTouchlineInfo.DeleteTullettMMTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Bond delete against the bond store, with the same result mapping.
        /// </summary>
        public short DeleteTulletBondTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objTulletBondTouchlineInfo.DeleteTullettBondTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// FX option delete against the FX option store, with the same result mapping.
        /// </summary>
        public short DeleteTulletFXOptionTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objTullettFXOptionTouchlineInfo.DeleteTullettFXOptionTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Passes the object to the forward store only if its header instrument type equals the
        /// forward feed type. Otherwise it logs at severity level 7 and returns -1 without calling
        /// any store. For example, a FOREX object whose header instrument type is the spot feed
        /// returns -1 here and has to go through AddOrUpdateTullettFOREXSpotTouchlineInfo.
        /// </summary>
        public short AddOrUpdateTullettFOREXFwdTouchlineInfo(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            if (f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (Int32)CConstants.TulletInstrumentType.TULLET_FOREX_FWD_FEED)
            {
                // A store failure is logged under the store method's name, while a type mismatch
                // is logged under this method's name. The log text therefore shows which of the
                // two caused the -1.
                if (-1 == m_objTullettFOREXFwdTouchlineInfo.UpdateTullettFOREXTouchlineInfo(f_objTickerPlantTullettFOREXTouchline))
                {
                    CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXFwdTouchlineInfo()", "UpdateTullettFOREXTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                    return -1;
                }
            }
            else
            {
                // Wrong instrument type. The store is never called, so any existing forward record
                // for this key stays as it was.
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXFwdTouchlineInfo()", "AddOrUpdateTullettFOREXFwdTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Accepts only objects whose header instrument type is the spot feed type. A mismatch or
        /// store failure is logged at severity level 7 and returns -1, and otherwise it returns 0.
        /// </summary>
        public short AddOrUpdateTullettFOREXSpotTouchlineInfo(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            // The test reads the instrument type copied from the feed header by
            // ConvertStructToClassInfo, not the message code. Objects converted there carry the
            // forward message code, so the message code could not tell spot from forward.
            if (f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (Int32)CConstants.TulletInstrumentType.TULLET_FOREX_SPOT_FEED)
            {
                if (-1 == m_objTullettFOREXSpotTouchlineInfo.UpdateTullettFOREXSpotTouchlineInfo(f_objTickerPlantTullettFOREXTouchline))
                {
                    CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXSpotTouchlineInfo()", "UpdateTullettFOREXSpotTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                    return -1;
                }
            }
            else
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXSpotTouchlineInfo()", "AddOrUpdateTullettFOREXSpotTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Money-market add or update. Only an object whose instrument type is the MM feed type
        /// reaches the store. Every failure is logged at severity level 7 and returns -1.
        /// </summary>
        public short AddOrUpdateTullettMMTouchlineInfo(CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            if (f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (Int32)CConstants.TulletInstrumentType.TULLET_MM_FEED)
            {
                if (-1 == m_objTullettMMTouchlineInfo.UpdateTullettMMTouchlineInfo(f_objTickerPlantTullettMMTouchline))
                {
                    CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettMMTouchlineInfo()", "UpdateTullettMMTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                    return -1;
                }
            }
            else
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettMMTouchlineInfo()", "AddOrUpdateTullettMMTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Bond add or update. The object is accepted only when its header instrument type is the
        /// bond feed type. The store's -1 result is logged and passed on.
        /// </summary>
        public short AddOrUpdateTullettBondTouchlineInfo(CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
        {
            if (f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (Int32)CConstants.TulletInstrumentType.TULLET_BOND_FEED)
            {
                if (-1 == m_objTulletBondTouchlineInfo.UpdateTullettBondTouchlineInfo(f_objTickerPlantTullettBondTouchline))
                {
                    CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettBondTouchlineInfo()", "UpdateTullettBondTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                    return -1;
                }
            }
            else
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettBondTouchlineInfo()", "AddOrUpdateTullettBondTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// FX option add or update. Apart from the log text, it uses the same gate and result
        /// handling as the other AddOrUpdate methods.
        /// </summary>
        public short AddOrUpdateTullettFXOptionTouchlineInfo(CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            if (f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (Int32)CConstants.TulletInstrumentType.TULLET_FX_OPTION_FEED)
            {
                if (-1 == m_objTullettFXOptionTouchlineInfo.UpdateTullettFXOptionTouchlineInfo(f_objTickerPlantTullettFXOptionTouchline))
                {
                    CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFXOptionTouchlineInfo()", "UpdateTullettFXOptionTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                    return -1;
                }
            }
            else
            {
                // This branch logs the same message text as the store-failure branch above it. For
                // FX options, a wrong instrument type and a failed store update therefore produce
                // identical log entries.
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFXOptionTouchlineInfo()", "UpdateTullettFXOptionTouchlineInfo() Failed.", (Int16)CConstants.TickerFeedLogLevel.LOG_SEVERITY_LEVEL7);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Calls CleanUp on each store in a fixed order: bond, money market, forward, spot, FX
        /// option. The stores stay referenced afterwards, so what later calls do depends on each
        /// store's own CleanUp.
        /// </summary>
        public void CleanUp()
        {
            // Each null check skips only that one store, so the remaining stores are still cleaned
            // up. The fields are private and assigned only in the constructor of this class.
            if (m_objTulletBondTouchlineInfo != null)
            {
                m_objTulletBondTouchlineInfo.CleanUp();
            }
            if (m_objTullettMMTouchlineInfo != null)
            {
                m_objTullettMMTouchlineInfo.CleanUp();
            }
            if (m_objTullettFOREXFwdTouchlineInfo != null)
            {
                m_objTullettFOREXFwdTouchlineInfo.CleanUp();
            }
            if (m_objTullettFOREXSpotTouchlineInfo != null)
            {
                m_objTullettFOREXSpotTouchlineInfo.CleanUp();
            }
            if (m_objTullettFXOptionTouchlineInfo != null)
            {
                m_objTullettFXOptionTouchlineInfo.CleanUp();
            }
        }
    }
}
