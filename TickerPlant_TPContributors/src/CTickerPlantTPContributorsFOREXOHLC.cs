using TickerPlant_Common;
namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Summary description for CTickerPlantTPContributorsFOREXOHLC.
	/// </summary>
	public class CTickerPlantTPContributorsFOREXOHLC
	{
		/// <summary>
		/// Prices are held as integers, with no scaling applied in this class.
		/// </summary>
		public int m_nOpenPrice; // Open price
		public int m_nHighPrice; // high price
		public int m_nLowPrice; // low price
		public int m_nClosePrice; // close price
		
		public CTickerPlantTPContributorsFOREXOHLC()
		{

		}
	}
}
