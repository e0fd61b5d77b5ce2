/*
 * Plain holder for one bid rate and volume and one ask rate and volume.
 */
namespace TickerPlant_LIFFE
{
    public class CTickerPlantLIFFEBestBidAsk
    {
        public int m_nBidVolume;
        public int m_nBidRate;
        public int m_nAskVolume;
        public int m_nAskRate;
    }
}
