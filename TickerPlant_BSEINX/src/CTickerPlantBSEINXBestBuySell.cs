/*
 * Holds one level of best buy and sell quotes: counts, rates and quantities.
 */
namespace TickerPlant_BSEINX
{
	public class CTickerPlantBSEINXBestBuySell
	{
		public int m_nNoOfBuyAtPrice;
		public int m_nNoOfAskAtPrice;
		public int m_nBuyRate;
		public int m_nBuyQty;
		public int m_nSellRate;
		public int m_nSellQty;

		public CTickerPlantBSEINXBestBuySell()
		{
		}
	}
}
