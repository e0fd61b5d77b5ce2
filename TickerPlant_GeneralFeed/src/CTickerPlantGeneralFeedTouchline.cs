/*
 * Carries one general-feed touchline for a scrip: a message header, identifying text in
 * fixed-width byte arrays, and bid, ask, trade, yield, OHLC and open interest figures as ints. It
 * derives from CGeneralMessage and answers its three queries. The segment and message code are
 * constants, while the instrument type is read from the header. The constructor creates the header
 * and OHLC objects, and field initializers create each byte array, so CopyFrom can fill an
 * instance in place from another. The snapshot holder relies on this both to store the latest
 * values and to hand them out.
 */
using System;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;

namespace TickerPlant_GeneralFeed
{
    public class CTickerPlantGeneralFeedTouchline : CGeneralMessage
    {
        /// <summary>
        /// GetInstrumentType reads from this header, so its result changes whenever CopyFrom brings
        /// in a new header.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSource = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SOURCE_LEN + 1];

        public byte[] m_btSymbol = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SYMBOL_LEN + 1];

        public int m_nCouponRate;

        public int m_nMaturityDate;

        public byte[] m_btTenor = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_TENOR_LEN + 1];

        /// <summary>
        /// Copied unchanged by CopyFrom; nothing in this class orders or compares sequence numbers.
        /// </summary>
        public int m_nMsgSequenceNo;

        /// <summary>
        /// Short field, copied without a cast since both sides are Int16.
        /// </summary>
        public Int16 m_nPriceMultiplier;
        
        public int m_nBidPrice;

        public int m_nBidVolume;

        public int m_nAskPrice;

        public int m_nAskVolume;

        /// <summary>
        /// Kept as a separate object; CopyFrom copies its four prices into this instance's own OHLC
        /// rather than sharing the source's.
        /// </summary>
        public CTickerPlantGeneralFeedOHLC m_objTickerPlantGeneralFeedOHLC;

        public int m_nLastTradedPrice;

        public int m_nLastTradedVolume;

        public int m_nTotalTradedVolume;

        public int m_nLastTradedTime;

        public int m_nNetChange;

        public int m_nPercentNetChange;

        public int m_nLastTradeYield;

        public int m_nMidYield;

        public int m_nBidYield;

        public int m_nAskYield;

        public int m_nPreviousClosePrice;

        public int m_nPreviousCloseYield;

        public int m_nWeightedAveragePrice;

        public int m_nWeightedAverageYield;

        public int m_nWeek52High;

        public int m_nWeek52Low;

        public int m_nOpenInterest;

        public int m_nPrevOpenInterest;

        public int m_nLastUpdateTime;

        public byte[] m_btLongDescription = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_LONG_DESCRIPTION_LEN + 1];
        
        /// <summary>
        /// The display symbol is sized with the display symbol length, the same length used when
        /// copying, so the copy fits exactly.
        /// </summary>
        public byte[] m_btDisplaySymbol = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_DISPLAY_SYMBOL_LEN + 1];

        public byte[] m_btShortSymbol = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SHORT_SYMBOL_LEN + 1];

        public byte[] m_btSourceShortName = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SOURCE_SHORT_NAME_LEN + 1];

        public byte[] m_btRatings = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_RATINGS_LEN + 1];

        public byte[] m_btCompanyName = new byte[CGeneralFeedConstants.INFOFEED_GENERAL_FEED_COMPANY_NAME_LEN + 1];

        /// <summary>
        /// Returns the general-feed segment code, whatever the message holds.
        /// </summary>
        public override int GetSegmentId()
        {
            return (int)enumInfoFeedSegmentCodes.INFOFEED_SEGMENT_GENERAL_FEED;
        }

        /// <summary>
        /// Reads the header, so it needs a non-null header, which the constructor provides.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Always reports 1, the touchline code, regardless of content.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)CGeneralFeedConstants.InfoFeedGeneralFeedMsgCode.INFOFEED_GENERAL_FEED_TOUCHLINE_MSG_CODE;
        }

        /// <summary>
        /// Header and OHLC must exist before CopyFrom runs, because it writes into them instead of
        /// assigning new objects.
        /// </summary>
        public CTickerPlantGeneralFeedTouchline() 
        {
            m_objTickerPlantGeneralFeedOHLC = new CTickerPlantGeneralFeedOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Copies each field declared in this class from the argument into this instance, byte
        /// arrays with Buffer.BlockCopy and the rest by assignment. Afterwards the two share no
        /// arrays or sub-objects, so later changes to the argument leave this copy unchanged.
        /// </summary>
        public void CopyFrom(CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline)
        {
            // First access to the argument, so a null argument throws here before anything is
            // written; a failure further down leaves the earlier fields already updated.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantMsgHeader);
            // The four prices are set one by one; their order does not matter, since none depends
            // on another.
            m_objTickerPlantGeneralFeedOHLC.m_nClosePrice = f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nClosePrice;
            m_objTickerPlantGeneralFeedOHLC.m_nHighPrice = f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nHighPrice;
            m_objTickerPlantGeneralFeedOHLC.m_nLowPrice = f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nLowPrice;
            m_objTickerPlantGeneralFeedOHLC.m_nOpenPrice = f_objTickerPlantGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nOpenPrice;
            // Numeric fields are listed roughly alphabetically rather than in declaration order; a
            // field added to the class needs its own line here, or the copy keeps its old value.
            m_nAskPrice = f_objTickerPlantGeneralFeedTouchline.m_nAskPrice;
            m_nAskVolume = f_objTickerPlantGeneralFeedTouchline.m_nAskVolume;
            m_nAskYield = f_objTickerPlantGeneralFeedTouchline.m_nAskYield;
            m_nBidPrice = f_objTickerPlantGeneralFeedTouchline.m_nBidPrice;
            m_nBidVolume = f_objTickerPlantGeneralFeedTouchline.m_nBidVolume;
            m_nBidYield = f_objTickerPlantGeneralFeedTouchline.m_nBidYield;
            m_nCouponRate = f_objTickerPlantGeneralFeedTouchline.m_nCouponRate;
            m_nFTCode = f_objTickerPlantGeneralFeedTouchline.m_nFTCode;
            m_nLastTradedPrice = f_objTickerPlantGeneralFeedTouchline.m_nLastTradedPrice;
            m_nLastTradedTime = f_objTickerPlantGeneralFeedTouchline.m_nLastTradedTime;
            m_nLastTradedVolume = f_objTickerPlantGeneralFeedTouchline.m_nLastTradedVolume;
            m_nLastTradeYield = f_objTickerPlantGeneralFeedTouchline.m_nLastTradeYield;
            m_nLastUpdateTime = f_objTickerPlantGeneralFeedTouchline.m_nLastUpdateTime;
            m_nMaturityDate = f_objTickerPlantGeneralFeedTouchline.m_nMaturityDate;
            m_nMidYield = f_objTickerPlantGeneralFeedTouchline.m_nMidYield;
            m_nMsgSequenceNo = f_objTickerPlantGeneralFeedTouchline.m_nMsgSequenceNo;
            m_nNetChange = f_objTickerPlantGeneralFeedTouchline.m_nNetChange;
            m_nOpenInterest = f_objTickerPlantGeneralFeedTouchline.m_nOpenInterest;
            m_nPercentNetChange = f_objTickerPlantGeneralFeedTouchline.m_nPercentNetChange;
            m_nPreviousClosePrice = f_objTickerPlantGeneralFeedTouchline.m_nPreviousClosePrice;
            m_nPreviousCloseYield = f_objTickerPlantGeneralFeedTouchline.m_nPreviousCloseYield;
            m_nPrevOpenInterest = f_objTickerPlantGeneralFeedTouchline.m_nPrevOpenInterest;
            m_nPriceMultiplier = f_objTickerPlantGeneralFeedTouchline.m_nPriceMultiplier;
            m_nTotalTradedVolume = f_objTickerPlantGeneralFeedTouchline.m_nTotalTradedVolume;
            m_nWeek52High = f_objTickerPlantGeneralFeedTouchline.m_nWeek52High;
            m_nWeek52Low = f_objTickerPlantGeneralFeedTouchline.m_nWeek52Low;
            m_nWeightedAveragePrice = f_objTickerPlantGeneralFeedTouchline.m_nWeightedAveragePrice;
            m_nWeightedAverageYield = f_objTickerPlantGeneralFeedTouchline.m_nWeightedAverageYield;
            // Each count equals the array's allocated size, 21 bytes for source, 26 for symbol and
            // 21 for tenor, so the whole buffer is overwritten.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedTouchline.m_btSource, 0, m_btSource, 0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SOURCE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedTouchline.m_btSymbol, 0, m_btSymbol, 0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedTouchline.m_btTenor, 0, m_btTenor, 0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_TENOR_LEN + 1);
            // Long description, ratings and company name each copy 51 bytes.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedTouchline.m_btLongDescription, 0, m_btLongDescription, 0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_LONG_DESCRIPTION_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_DISPLAY_SYMBOL_LEN + 1);
            // Short symbol copies 11 bytes and source short name 7.
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedTouchline.m_btShortSymbol, 0, m_btShortSymbol, 0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SHORT_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedTouchline.m_btSourceShortName, 0, m_btSourceShortName, 0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_SOURCE_SHORT_NAME_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedTouchline.m_btRatings, 0, m_btRatings, 0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_RATINGS_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantGeneralFeedTouchline.m_btCompanyName, 0, m_btCompanyName, 0, CGeneralFeedConstants.INFOFEED_GENERAL_FEED_COMPANY_NAME_LEN + 1);
        }
    }
}
