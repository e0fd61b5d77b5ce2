namespace TickerPlant_BSECOM
{
	/// <summary>
	/// Summary description for CBSECOMOHLC.
	/// </summary>
	public class CTickerPlantBSECOMOHLC
	{
		//	Open Rate
		public	int		m_nOpenRate;
		// 	High Rate
		public	int		m_nHighRate;
		//	Low Rate
		public	int		m_nLowRate;
		//	Close Rate
		public	int		m_nCloseRate;

		public CTickerPlantBSECOMOHLC()
		{

		}
	}
}
