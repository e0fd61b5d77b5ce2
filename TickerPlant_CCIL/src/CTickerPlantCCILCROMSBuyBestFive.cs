/*
 * One buy-side row holding a count, repo rate, price and quantity; all numeric and 0 on a new
 * instance.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCROMSBuyBestFive
    {
        public int m_nBuyCount;
        public Double m_nBuyRepoRate;
        public Double m_nBuyPrice;
        public Double m_nBuyQuantity;
    }
}
