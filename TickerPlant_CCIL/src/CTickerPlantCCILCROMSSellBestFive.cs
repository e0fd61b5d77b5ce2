/*
 * One sell-side row holding a count, repo rate, price and quantity; all numeric and 0 on a new
 * instance.
 */
using System;
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCROMSSellBestFive
    {
        public int m_nSellCount;
        public Double m_nSellRepoRate;
        public Double m_nSellPrice;
        public Double m_nSellQuantity;
    }
}
