/*
 * Carries one market statistics message for a commodity FAO contract: the header, the fields that
 * identify the contract, and price, quantity and open interest figures.
 */
using TickerPlant_Common;

namespace TickerPlant_NSECOM
{
	/// <summary>
	/// Summary description for CTickerPlantNSECOMFAOMarketStatistics.
	/// </summary>
	public class CTickerPlantNSECOMFAOMarketStatistics
	{
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btInstrument;
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public byte m_btMarketType;
        public int m_nOpeningPrice;
        public int m_nTradeHighPrice;
        public int m_nTradeLowPrice;
        public int m_nClosingPrice;
        public int m_nLastTradedPrice;
        public int m_nPreviousClosePrice;
        public int m_nNSECOMSettlementPrice;
        public int m_nTotalTradedQty;
        /// <summary>
        /// Total traded value is the only long here; every other figure is an int.
        /// </summary>
        public long m_nTotalTradedValue;          
        public int m_nOpenInterest;
        public int m_nChangeInOpenInterest;


        public CTickerPlantNSECOMFAOMarketStatistics()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Text fields are fixed-size byte arrays created here, while all numeric fields start
            // at 0.
            m_btInstrument = new byte[7];
            m_btSymbol = new byte[11];
            m_btOptionType = new byte[3];
        }
    }
}
