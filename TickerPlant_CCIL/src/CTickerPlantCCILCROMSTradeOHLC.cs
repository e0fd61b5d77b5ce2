/*
 * Open, high, low and close trade prices held as doubles, with no behaviour of their own.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCROMSTradeOHLC
    {
        public Double m_nOpenTradePrice;
        public Double m_nHighTradePrice;
        public Double m_nLowTradePrice;
        public Double m_nCloseTradePrice;
    }
}
