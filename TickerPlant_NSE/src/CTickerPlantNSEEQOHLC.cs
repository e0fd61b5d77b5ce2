using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Price bar of an NSE equity with open, high, low and close values, kept as integer prices.
    /// </summary>
    public class CTickerPlantNSEEQOHLC
    {
        public int m_nOpeningPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosingPrice;

        public CTickerPlantNSEEQOHLC()
        {

        }
    }
}
