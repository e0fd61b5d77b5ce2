/*
 * Plain holder of one best buy rate and quantity and one best sell rate and quantity, with no
 * logic.
 */
using System;

namespace TickerPlant_BSE
{
	/// <summary>
	/// Summary description for CTickerPlantBSEEQBestBuySell.
	/// </summary>
	public class CTickerPlantBSEEQBestBuySell
	{
		public Int32 m_nBuyRate;
		public Int32 m_nBuyQty;
		public Int32 m_nSellRate;
		public Int32 m_nSellQty;

		public CTickerPlantBSEEQBestBuySell()
		{
			
		}
	}
}
