/*
 * Holds one forward touchline object, created in the constructor: an update passes the incoming
 * record to that object's CopyFrom, and a read calls CopyFrom on the caller's object with the held
 * one, so the held object is never swapped for the caller's.
 */
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
	public class CTPContributorFWDTouchline
	{
		private CLorvaDexTPContributorsFOREXTouchline m_objTickerPlantTPContributorsFOREXTouchline;
		public CTPContributorFWDTouchline()
		{
			m_objTickerPlantTPContributorsFOREXTouchline = new CLorvaDexTPContributorsFOREXTouchline();
		}
		public void UpdateTPContributorFWDTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);
		}
		public short GetTPContributorFWDTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);
			return 0;
		}
	}
}
