using System;

namespace TickerPlant_DGCX
{
    /// <summary>
    /// Open, high, low and close rates of one DGCX contract, as the touchline classes hold them.
    /// </summary>
    public class CTickerPlantDGCXOHLC
    {
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
    }

    /// <summary>
    /// One level of the DGCX best buy / best sell depth.
    /// </summary>
    public class CTickerPlantDGCXBestBuySell
    {
        public int m_nBuyQty;
        public int m_nBuyPrice;
        public int m_nSellQty;
        public int m_nSellPrice;
    }
}
