using System;

namespace TickerPlant_BSE
{
	/// <summary>
	/// Summary description for CTickerPlantBSEEQOHLC.
	/// </summary>
	public class CTickerPlantBSEEQOHLC
	{
		/// <summary>
		/// Rates are held as raw Int32 values, with no scaling applied here.
		/// </summary>
		public Int32 m_nOpenRate;
		public Int32 m_nHighRate;
		public Int32 m_nLowRate;
		public Int32 m_nCloseRate;

		public CTickerPlantBSEEQOHLC()
		{
			
		}
	}
}
