using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Keeps its own copy of one forward touchline; updates and reads both copy values, so callers
	/// never share the stored object.
	/// </summary>
	public class CTPContributorFWDTouchline
	{
		private CTickerPlantTPContributorsFOREXTouchline m_objTickerPlantTPContributorsFOREXTouchline;
		public CTPContributorFWDTouchline()
		{
			m_objTickerPlantTPContributorsFOREXTouchline = new CTickerPlantTPContributorsFOREXTouchline();
		}
		public void UpdateTPContributorFWDTouchline(CTickerPlantTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);
		}
		public short GetTPContributorFWDTouchline(CTickerPlantTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);
			return 0;
		}
	}
}
