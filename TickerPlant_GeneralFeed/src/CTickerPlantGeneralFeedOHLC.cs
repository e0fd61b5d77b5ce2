/*
 * Open, high, low and close prices of one touchline, as plain ints.
 */
namespace TickerPlant_GeneralFeed
{
    public class CTickerPlantGeneralFeedOHLC
    {
        public int m_nOpenPrice;

        public int m_nHighPrice;

        public int m_nLowPrice;

        public int m_nClosePrice;
    }
}
