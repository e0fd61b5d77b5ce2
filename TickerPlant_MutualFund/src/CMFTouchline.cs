/*
 * Holds one private touchline snapshot that UpdateMFTouchline copies into and GetMFTouchline
 * copies out of, so callers never share the stored object.
 */
#region "Directives"


#endregion

namespace TickerPlant_MutualFund
{
	/// <summary>
	/// Summary description for CMFTouchline.
	/// </summary>
	public class CMFTouchline
	{
		private CTickerPlantMFTouchline m_objTickerPlantMFTouchline;
		public CMFTouchline()
		{
			m_objTickerPlantMFTouchline = new CTickerPlantMFTouchline();
		}
		public void UpdateMFTouchline(CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
		{
			m_objTickerPlantMFTouchline.CopyFrom(f_objTickerPlantMFTouchline);
		}

		public short GetMFTouchline(CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
		{
			f_objTickerPlantMFTouchline.CopyFrom(m_objTickerPlantMFTouchline);
			// Always 0; no path here reports failure.
			return (0);
		}
	}
}
