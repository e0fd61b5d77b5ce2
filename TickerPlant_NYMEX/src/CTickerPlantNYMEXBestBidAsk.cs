/*
 * Holds one best bid and ask level as volume, rate and order Int32 fields.
 */
using System;

namespace TickerPlant_NYMEX
{
    public class CTickerPlantNYMEXBestBidAsk
    {
        public Int32 m_nBidVolume;
        public Int32 m_nBidRate;
        public Int32 m_nAskVolume;
        public Int32 m_nAskRate;
        public Int32 m_nBidOrder;
        public Int32 m_nAskOrder;
    }
}
