#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSCALLMONEYTradeOHLC.
	/// </summary>
	public class CTickerPlantCCILRBINDSCALLMONEYTradeOHLC
	{
		/// <summary>
		/// Money-market OHLC values are rates, not prices as in the bond OHLC.
		/// </summary>
		public	double					m_nOpenTradeRate;
		public	double					m_nHighTradeRate;
		public	double					m_nLowTradeRate;
		public	double					m_nCloseTradeRate;
	}
}
