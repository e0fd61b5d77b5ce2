/*
 * Holds one instrument's open, high, low and close rates as plain integer fields.
 */
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CTickerPlantIntlFOREXOHLC
    {
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
    }
}
