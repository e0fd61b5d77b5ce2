/*
 * Keeps one touchline per instance in a private object made at construction; updates fill it from
 * the caller's touchline through CopyFrom, and reads fill the caller's touchline from it.
 */
namespace TickerPlant_NMCE
{
	/// <summary>
	/// Summary description for CNMCESpotTouchline.
	/// </summary>
	public class CNMCESpotTouchline
	{
		private CTickerPlantNMCETouchline m_objTickerPlantNMCETouchline;
 		public CNMCESpotTouchline()
		{
			// Created here so a read before any update still has a non-null source to copy from.
			m_objTickerPlantNMCETouchline = new CTickerPlantNMCETouchline();
		}

		public void UpdateNMCESpotTouchline(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			m_objTickerPlantNMCETouchline.CopyFrom(f_objTickerPlantNMCETouchline);
		}
		public short GetNMCESpotTouchline(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			f_objTickerPlantNMCETouchline.CopyFrom(m_objTickerPlantNMCETouchline);
			// Always 0, so callers checking for -1 never see a failure from this method.
			return 0;
		}
	}
}
