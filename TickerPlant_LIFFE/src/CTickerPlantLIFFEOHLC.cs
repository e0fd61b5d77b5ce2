/*
 * Plain holder for a contract's open, high, low and close rates.
 */
namespace TickerPlant_LIFFE
{
    public class CTickerPlantLIFFEOHLC
    {
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
    }
}
