/*
 * Holds one best buy and best sell level as public fields with no behaviour: int rates, yield
 * rates and quantities, double CCIL quantities, and per-side order counts for USE and DGCX.
 */
namespace TickerPlant_UI
{
    public class CTickerPlantBestBuySell
    {
        public int m_nBuyRate;
        public int m_nBuyYieldRate;
        public int m_nBuyQty;
        public int m_nSellRate;
        public int m_nSellYieldRate;
        public int m_nSellQty;
        public double m_nBuyQty_CCIL;
        public double m_nSellQty_CCIL;
        public int m_nNoOfBuyOrders_USE;
        public int m_nNoOfSellOrders_USE;

        public int m_nNoOfBuyOrders_DGCX;
        public int m_nNoOfSellOrders_DGCX;
    }
}
