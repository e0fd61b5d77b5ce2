/*
 * Represents one international FOREX touchline message: a header, symbol buffers, bid, ask and
 * last-traded rates, changes, an open-high-low-close block, source names, and previous and 52-week
 * figures. As a CGeneralMessage it reports segment 12 and message code 1 as constants, while the
 * instrument type comes from its header. The constructor allocates every reference member so
 * CopyFrom can overwrite them in place. This gives the copy its own buffers and OHLC object rather
 * than references into the source.
 */
using System;

namespace NorbeRa
{
    public class CTickerPlantIntlFOREXTouchline : CGeneralMessage
    {
        #region Member_variable
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSymbol;

        public byte[] m_btExchangeSymbol;

        public int m_nContributorCode;

        public int m_nRegionCode;

        public int m_nCityCode;

        /// <summary>
        /// Stored as a double, while the rates below are integers.
        /// </summary>
        public double m_nPriceMultiplier;

        public int m_nBidRate;

        public int m_nAskRate;

        public int m_nPercentNetChange;

        public int m_nNetChange;

        public int m_nLastTradedRate;

        public int m_nLastTradedTime;

        public int m_nPreviousCloseRate;

        public CTickerPlantIntlFOREXOHLC m_objTickerPlantIntlFOREXOHLC;

        public byte[] m_btSourceName;

        public byte[] m_btShortSourceName;

        public int m_nWeek52Highprice;

        public int m_nWeek52Lowprice;

        public int m_nPrevHigh;

        public int m_nPrevLow;

        public int m_nPrevOpen;

        public int m_nWeek52HighMsgTimeStamp;

        public int m_nWeek52LowMsgTimeStamp;

        #endregion
        #region Properties_Methods

        /// <summary>
        /// Returns a fixed 12 whatever the header's m_nSegmentId holds; the header value is copied
        /// but not read here.
        /// </summary>
        public override int GetSegmentId()
        {
            return 12; //INFOFEED_SEG_TYPE_FOREX
        }

        /// <summary>
        /// Reads the header on each call, so it reflects whatever was last written there.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Fixed at 1 regardless of the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        #endregion

        /// <summary>
        /// Constructor Which will Construct the Object
        /// </summary>
        public CTickerPlantIntlFOREXTouchline()
        {
            m_objTickerPlantIntlFOREXOHLC = new CTickerPlantIntlFOREXOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

            // Symbol and exchange symbol take 21 bytes, source name 101 and short source name 7.
            // CopyFrom copies exactly these counts, so both places must change together.
            m_btSymbol = new byte[21];

            m_btExchangeSymbol = new byte[21];

            m_btSourceName = new byte[101];

            m_btShortSourceName = new byte[7];
        }

        /// <summary>
        /// CopyFrom function will copy the content of the specified object to the 
        /// invoking object
        /// </summary>
        /// <param name="f_objTickerPlantIntlFOREXTouchline">Object to be copied from</param>
        public void CopyFrom(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            // The header is copied field by field here, not through its CopyFrom: instrument type,
            // category, code, length, timestamp, segment id and the first 12 bytes of the version
            // buffer.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Throws ArgumentException if either header's version buffer is shorter than 12 bytes.
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_nAskRate = f_objTickerPlantIntlFOREXTouchline.m_nAskRate;

            m_nBidRate = f_objTickerPlantIntlFOREXTouchline.m_nBidRate;

            m_nCityCode = f_objTickerPlantIntlFOREXTouchline.m_nCityCode;

            m_nContributorCode = f_objTickerPlantIntlFOREXTouchline.m_nContributorCode;

            m_nFTCode = f_objTickerPlantIntlFOREXTouchline.m_nFTCode;

            m_nLastTradedRate = f_objTickerPlantIntlFOREXTouchline.m_nLastTradedRate;

            m_nLastTradedTime = f_objTickerPlantIntlFOREXTouchline.m_nLastTradedTime;

            m_nNetChange = f_objTickerPlantIntlFOREXTouchline.m_nNetChange;

            m_nPercentNetChange = f_objTickerPlantIntlFOREXTouchline.m_nPercentNetChange;

            m_nPreviousCloseRate = f_objTickerPlantIntlFOREXTouchline.m_nPreviousCloseRate;

            m_nPriceMultiplier = f_objTickerPlantIntlFOREXTouchline.m_nPriceMultiplier;

            m_nRegionCode = f_objTickerPlantIntlFOREXTouchline.m_nRegionCode;

            // Copies into this object's existing 21-byte arrays, so the copy does not share
            // buffers with the source.
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);

            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);

            // The OHLC values are copied one by one into this object's own OHLC instance, keeping
            // the two messages independent.
            m_objTickerPlantIntlFOREXOHLC.m_nCloseRate = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate;

            m_objTickerPlantIntlFOREXOHLC.m_nHighRate = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate;

            m_objTickerPlantIntlFOREXOHLC.m_nLowRate = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate;

            m_objTickerPlantIntlFOREXOHLC.m_nOpenRate = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nOpenRate;

            // Source names use 101 and 7 bytes, matching the constructor's allocations.
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_btSourceName, 0, m_btSourceName, 0, 101);

            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXTouchline.m_btShortSourceName, 0, m_btShortSourceName, 0, 7);

            // The remaining scalars finish the copy, so every field declared in this class is
            // assigned somewhere in this method.
            m_nWeek52Highprice = f_objTickerPlantIntlFOREXTouchline.m_nWeek52Highprice;

            m_nWeek52Lowprice = f_objTickerPlantIntlFOREXTouchline.m_nWeek52Lowprice;

            m_nPrevHigh = f_objTickerPlantIntlFOREXTouchline.m_nPrevHigh;

            m_nPrevLow = f_objTickerPlantIntlFOREXTouchline.m_nPrevLow;

            m_nPrevOpen = f_objTickerPlantIntlFOREXTouchline.m_nPrevOpen;

            m_nWeek52HighMsgTimeStamp = f_objTickerPlantIntlFOREXTouchline.m_nWeek52HighMsgTimeStamp;

            m_nWeek52LowMsgTimeStamp = f_objTickerPlantIntlFOREXTouchline.m_nWeek52LowMsgTimeStamp;
        }
    }
}
