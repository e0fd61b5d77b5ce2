/*
 * Holds one depth level's buy and sell rates, quantities and order counts as integers.
 */
namespace TickerPlant_USE
{
    public class CTickerPlantBCXFAOBestBuySell
    {
        public int m_nNoOfBuyAtPrice;
        public int m_nNoOfAskAtPrice;
        public int m_nBuyRate;
        public int m_nBuyQty;
        public int m_nSellRate;
        public int m_nSellQty;
    }
}
