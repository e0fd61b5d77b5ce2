/*
 * Carries one money-market quote as a CGeneralMessage: bid, ask, last traded, previous close and
 * net change figures, an OHLC set, symbol and source-name buffers, and a message header. It
 * reports a fixed segment id and message code and takes its instrument type from the header. The
 * constructor builds the header, the OHLC object and all five buffers. CopyFrom fills these in
 * place from another instance, so references to this object's parts stay valid across a copy.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MoneyMarket
{
    public class CTickerPlantMoneyMarketTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public int m_nContributorCode;
        public int m_nRegionCode;
        public int m_nCityCode;
        /// <summary>
        /// Declared double, unlike the other numeric quote fields.
        /// </summary>
        public double m_nPriceMultiplier;
        public int m_nBidRate;
        public int m_nAskRate;
        public int m_nPercentNetChange;
        public int m_nNetChange;
        public int m_nLastTradedRate;
        public int m_nLastTradedTime;
        public int m_nPreviousCloseRate;
        public byte[] m_btSymbolInfo;
        public byte[] m_btSourceName;
        public byte[] m_btShortSourceName;

        public CTickerPlantMoneyMarketOHLC m_objTickerPlantMoneyMarketsOHLC;

        /// <summary>
        /// The buffer lengths here, 21, 21, 65, 101 and 7 bytes, equal the counts CopyFrom copies.
        /// Changing one without the other makes BlockCopy throw or copy short.
        /// </summary>
        public CTickerPlantMoneyMarketTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantMoneyMarketsOHLC = new CTickerPlantMoneyMarketOHLC();
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
            m_btSymbolInfo = new byte[65];
            m_btSourceName = new byte[101];
            m_btShortSourceName = new byte[7];
        }

        /// <summary>
        /// Returns the constant 30 whatever the header's m_nSegmentId holds, so CopyFrom does not
        /// change it.
        /// </summary>
        public override int GetSegmentId()
        {
            return 30;
        }
        /// <summary>
        /// Unlike the other two overrides, this reads the header, so it reflects the last CopyFrom
        /// or whatever a caller wrote there.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        /// <summary>
        /// Constant 1, independent of the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Copies every field this class declares: header values and 12 version bytes, the four
        /// OHLC rates, the scalar quote fields, then the five byte buffers. Nested objects are
        /// written field by field rather than replaced, so this instance shares no header, OHLC
        /// object or array with the source. A null source, or a source buffer shorter than its
        /// count, throws after the earlier fields are already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantMoneyMarketTouchline f_objTickerPlantMoneyMarketTouchline)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            this.m_objTickerPlantMoneyMarketsOHLC.m_nOpenRate = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nOpenRate;
            this.m_objTickerPlantMoneyMarketsOHLC.m_nLowRate = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nLowRate;
            this.m_objTickerPlantMoneyMarketsOHLC.m_nHighRate = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nHighRate;
            this.m_objTickerPlantMoneyMarketsOHLC.m_nCloseRate = f_objTickerPlantMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nCloseRate;


            this.m_nRegionCode = f_objTickerPlantMoneyMarketTouchline.m_nRegionCode;
            this.m_nPriceMultiplier = f_objTickerPlantMoneyMarketTouchline.m_nPriceMultiplier;
            this.m_nPreviousCloseRate = f_objTickerPlantMoneyMarketTouchline.m_nPreviousCloseRate;
            this.m_nPercentNetChange = f_objTickerPlantMoneyMarketTouchline.m_nPercentNetChange;
            this.m_nNetChange = f_objTickerPlantMoneyMarketTouchline.m_nNetChange;
            this.m_nLastTradedTime = f_objTickerPlantMoneyMarketTouchline.m_nLastTradedTime;
            this.m_nLastTradedRate = f_objTickerPlantMoneyMarketTouchline.m_nLastTradedRate;
            this.m_nFTCode = f_objTickerPlantMoneyMarketTouchline.m_nFTCode;
            this.m_nContributorCode = f_objTickerPlantMoneyMarketTouchline.m_nContributorCode;
            this.m_nCityCode = f_objTickerPlantMoneyMarketTouchline.m_nCityCode;
            this.m_nBidRate = f_objTickerPlantMoneyMarketTouchline.m_nBidRate;
            this.m_nAskRate = f_objTickerPlantMoneyMarketTouchline.m_nAskRate;
            // The counts equal the constructor's buffer sizes, so a source whose arrays came from
            // that constructor has exactly enough bytes.
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketTouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketTouchline.m_btSymbolInfo, 0, this.m_btSymbolInfo, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketTouchline.m_btSourceName, 0, this.m_btSourceName, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketTouchline.m_btShortSourceName, 0, this.m_btShortSourceName, 0, 7);
        }
    }
}
