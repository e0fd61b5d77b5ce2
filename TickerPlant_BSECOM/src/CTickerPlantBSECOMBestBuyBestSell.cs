/*
 * Holds one buy level and one sell level as public int fields; the empty constructor leaves them
 * all zero.
 */
namespace TickerPlant_BSECOM
{
	/// <summary>
	/// Summary description for CBSECOMBestBuyBestSell.
	/// </summary>
	public class CTickerPlantBSECOMBestBuyBestSell
	{
		public	int		m_nBuyRate;
		public	int		m_nBuyQty;
		public	int		m_nNoOfBuyAtPrice;
		public	int		m_nSellRate;
		public	int		m_nSellQty;
		public	int		m_nNoOfAskAtPrice;		
		
		public CTickerPlantBSECOMBestBuyBestSell()
		{
		}
	}
}
