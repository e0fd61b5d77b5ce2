/*
 * Holds one bid level of a quote book as a volume and rate pair.
 */
namespace TickerPlant_ICEX
{
    public class CTickerPlantICEXBestBid
    {
        public int m_nBestBidVolume;
        public int m_nBestBidRate;
    }
}
