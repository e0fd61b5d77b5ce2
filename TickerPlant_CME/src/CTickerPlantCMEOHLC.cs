/*
 * Open, high, low and close rates for a touchline, each Int32.
 */
using System;

namespace TickerPlant_CME
{
    public class CTickerPlantCMEOHLC
    {
        public Int32 m_nOpenRate;
        public Int32 m_nHighRate;
        public Int32 m_nLowRate;
        public Int32 m_nCloseRate;
    }
}
