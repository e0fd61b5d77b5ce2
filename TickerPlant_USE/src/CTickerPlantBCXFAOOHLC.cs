/*
 * Holds open, high, low and close rates as four integers.
 */
namespace TickerPlant_USE
{
    public class CTickerPlantBCXFAOOHLC
    {
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
    }
}
