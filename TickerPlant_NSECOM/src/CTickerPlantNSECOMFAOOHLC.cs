/*
 * Open, high, low and closing prices of one contract as ints, embedded in the touchline record.
 */
namespace TickerPlant_NSECOM
{
    public class CTickerPlantNSECOMFAOOHLC
    {
        public int m_nOpeningPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosingPrice;
    }
}
