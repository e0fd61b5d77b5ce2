/*
 * One sell price and quantity pair, used singly and in arrays of four.
 */
namespace TickerPlant_NSECOM
{
    public class CTickerPlantNSECOMFAOBestSell
    {
        public int m_nBestSellOrderPrice;
        public int m_nBestSellOrderQty;
    }
}
