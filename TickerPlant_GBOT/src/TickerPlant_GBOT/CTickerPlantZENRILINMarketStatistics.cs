/*
 * Holds one market statistics record for a contract. The record carries identifiers, symbol,
 * expiry, strike and option type, an OHLC block, quantity, value and price fields, settlement
 * price, trade count, underlying contract and business date. It has no CopyFrom and does not
 * derive from the common message base, so it has no fixed segment or message code.
 */
using System;

namespace TickerPlant_GBOT
{
    public class CTickerPlantGBOTMarketStatistics
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public Byte[] m_btSymbol = null;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public Byte[] m_btOptionType = null;
        public Int16 m_nPriceMultiplier;
        public CTickerPlantGBOTOHLC m_objGBOTOHLC = null;
        public int m_nTTQ;
        /// <summary>
        /// The only 64-bit integer field; the counts and prices here are int.
        /// </summary>
        public long m_nValue;
        public int m_nPCP;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nSettlementPrice;
        public Byte[] m_btLUT = null;
        public int m_nNoOfTrades;
        public int m_nOI;
        public int m_nATP;
        public Byte[] m_btUnderlyingContract = null;
        public int m_nUnderlyingExpiryDate;    
        public int m_nBusinessDate;

        /// <summary>
        /// Allocates the header, the OHLC object and four byte buffers of 11, 3, 21 and 21 bytes,
        /// so no array starts null.
        /// </summary>
        public CTickerPlantGBOTMarketStatistics()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objGBOTOHLC = new CTickerPlantGBOTOHLC();
            m_btSymbol = new Byte[11];
            m_btOptionType = new Byte[3];
            m_btLUT = new Byte[21];
            m_btUnderlyingContract = new Byte[21];
        }

    }
}
