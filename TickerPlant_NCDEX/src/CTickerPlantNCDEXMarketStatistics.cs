/*
 * Holds one contract's market statistics together with its message header. Unlike the index and
 * spot records, it does not derive from CGeneralMessage and has no copy method. Only the
 * constructor runs any code: it allocates the header and three fixed-width byte buffers.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    public class CTickerPlantNCDEXMarketStatistics
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Byte[] m_btInstrument;		
        public Byte[] m_btSymbol;
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public Byte[] m_btOptionType;
        public Byte m_btMarketType;
        public Int32 m_nOpeningPrice;
        public Int32 m_nTradeHighPrice;
        public Int32 m_nTradeLowPrice;
        public Int32 m_nClosingPrice;
        public Int32 m_nLastTradedPrice;
        public Int32 m_nPreviousSettlementPrice;
        public Int32 m_nSettlementPrice;
        public Int32 m_nTotalTradedQty;
        /// <summary>
        /// The only 64-bit field. Traded quantity and all the prices stay Int32.
        /// </summary>
        public Int64 m_nTotalTradedValue;
        public Int32 m_nOpenInterest;
        public Int32 m_nChangeInOpenInterest;

        public CTickerPlantNCDEXMarketStatistics()
        {
            // The buffers start zero-filled. Their 7- and 11-byte widths match the instrument and
            // symbol buffers in the index and spot records.
            m_btInstrument = new Byte[7];
            m_btOptionType = new Byte[3];
            m_btSymbol = new Byte[11];
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    } // End of CTickerPlantNCDEXMarketStatistics class
} // End of namespace
