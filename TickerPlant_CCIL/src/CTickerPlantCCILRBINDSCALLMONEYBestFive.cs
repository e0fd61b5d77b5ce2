/*
 * Holds one entry of lend and borrow quantity and rate, all as doubles.
 * CCILRBINDSCALLMONEYMarketByRate preallocates five of these entries.
 */
#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSCALLMONEYBestFive.
	/// </summary>
	public class CTickerPlantCCILRBINDSCALLMONEYBestFive
	{
		public	double					m_nBestLendQuantity;
		public	double					m_nBestLendRate;
		public	double					m_nBestBorrowQuantity;
		public	double					m_nBestBorrowRate;
	}
}
