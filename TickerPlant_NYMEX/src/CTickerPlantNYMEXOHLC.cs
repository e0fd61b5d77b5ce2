/*
 * Holds open, high, low and close rates as plain Int32 fields.
 */
using System;

namespace TickerPlant_NYMEX
{
    public class CTickerPlantNYMEXOHLC
    {
        public Int32 m_nOpenRate;
        public Int32 m_nHighRate;
        public Int32 m_nLowRate;
        public Int32 m_nCloseRate;
    }
}
