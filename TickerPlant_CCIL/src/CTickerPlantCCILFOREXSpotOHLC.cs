/*
 * Open, high, low and close prices held as ints, unlike the double-based OHLC blocks alongside it.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILFOREXSpotOHLC
    {
        public int m_nOpenPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosePrice;
    }
}
