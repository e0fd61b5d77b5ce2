/*
 * Request holding an integer code and a 21-byte exchange symbol buffer allocated at construction.
 */
namespace TickerPlant_MoneyMarket
{
    public class CTickerPlantMoneyMarketsProfileReq
    {
        public int m_nFTCode;
        public byte[] m_btExchangeSymbol;

        public CTickerPlantMoneyMarketsProfileReq()
        {
            m_btExchangeSymbol = new byte[21];
        }
    }
}
