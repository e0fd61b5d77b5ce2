/*
 * Holds four integer rates that form one open, high, low and close set.
 */
namespace TickerPlant_MoneyMarket
{
    public class CTickerPlantMoneyMarketOHLC
    {
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
    }
}
