/*
 * One buy price and quantity pair, used singly and in arrays of four.
 */
namespace TickerPlant_NSECOM
{
    public class CTickerPlantNSECOMFAOBestBuy
    {
        public int m_nBestBuyOrderPrice;
        public int m_nBestBuyOrderQty;
    }
}
