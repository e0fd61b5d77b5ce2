namespace TickerPlant_NMCE
{
	/// <summary>
	/// Summary description for CTickerPlantNMCEOHLC.
	/// </summary>
	public class CTickerPlantNMCEOHLC
	{
		/// <summary>
		/// Open, high, low and close are held as integers, like the other touchline prices.
		/// </summary>
		public int m_nOpenRate;
		public int m_nHighRate;
		public int m_nLowRate;
		public int m_nCloseRate;
		public CTickerPlantNMCEOHLC()
		{
		}
	}
}
