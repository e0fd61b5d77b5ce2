/*
 * Holds one ask level of a quote book as a volume and rate pair.
 */
namespace TickerPlant_ICEX
{
    public class CTickerPlantICEXBestAsk
    {
        public int m_nBestAskVolume;
        public int m_nBestAskRate;
    }
}
