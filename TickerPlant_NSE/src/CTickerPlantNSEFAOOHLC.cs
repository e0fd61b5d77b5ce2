/*
 * Plain holder for one set of opening, high, low and closing prices, each stored as an int.
 */
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CTickerPlantNSEFAOOHLC
    {
  
        public int m_nOpeningPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosingPrice;

        public CTickerPlantNSEFAOOHLC()
        {

        }
    }
}
