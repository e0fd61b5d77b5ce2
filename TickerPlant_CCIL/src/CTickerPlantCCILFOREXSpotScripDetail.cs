/*
 * Describes one FOREX spot scrip: a code, four 11-byte text buffers created by the constructor, a
 * price multiplier, a conversion multiplier, an update time and a record count, with the numbers
 * starting at 0.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILFOREXSpotScripDetail
    {
        public int m_nFTCode;
        public byte[] m_btSource;
        public byte[] m_btTradeType;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btCompositeSymbol;
        public double m_nPriceMultiplier;
        public int m_nConversionMultiplier;
        public int m_nLastUpdateTime;
        public int m_nNoOfRecords;

        public CTickerPlantCCILFOREXSpotScripDetail()
        {
            m_btSource = new byte[11];
            m_btTradeType = new byte[11];
            m_btExchangeSymbol = new byte[11];
            m_btCompositeSymbol = new byte[11];
        }
    }
}
