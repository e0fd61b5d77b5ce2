/*
 * Holds four integer rates for open, high, low and close.
 */
namespace TickerPlant_BSEINX
{
	public class CTickerPlantBSEINXOHLC
	{
		public int m_nOpenRate;
		public int m_nHighRate;
		public int m_nLowRate;
		public int m_nCloseRate;

		public CTickerPlantBSEINXOHLC()
		{
		}
	}
}
