/*
 * Holds one money-market scrip record: integer codes and times, two short flags, and three byte
 * buffers whose fixed lengths the constructor sets.
 */
namespace TickerPlant_MoneyMarket
{
    public class CTickerPlantMoneyMarketScripDetail
    {
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public int m_nLastUpdateTime;
        public int m_nRecordNo;
        public byte[] m_btSymbolInfo;
        public int m_nCreationTime;
        public short m_nUpdateFlag;
        public short m_nRealtimeProcessFlag;
        /// <summary>
        /// Buffer sizes match the byte counts that CopyFrom copies.
        /// </summary>
        public CTickerPlantMoneyMarketScripDetail()
        {
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
            m_btSymbolInfo = new byte[65];
        }
    }
}
