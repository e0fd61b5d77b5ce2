using TickerPlant_Common;
namespace TickerPlant_NSE
{
    /// <summary>
    /// Best bid and offer, each a price paired with its quantity.
    /// </summary>
    public class CTickerPlantNSEFAOBestBuySell
    {
       
        //best buy order data
        public int m_nBestBuyOrderPrice;
        public int m_nBestBuyOrderQty;

        //best sell order data
        public int m_nBestSellOrderPrice;
        public int m_nBestSellOrderQty;

        public CTickerPlantNSEFAOBestBuySell()
        {

        }
    }
}
