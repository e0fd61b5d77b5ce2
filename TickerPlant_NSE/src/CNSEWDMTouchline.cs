/*
 * Keeps one private touchline snapshot. UpdateNSEWDMTouchline copies an incoming object into it,
 * and GetNSEWDMTouchline copies it out into the caller's object, so neither side holds the other's
 * instance.
 */
namespace TickerPlant_NSE
{
	/// <summary>
	/// Summary description for CNSEWDMTouchline.
	/// </summary>
	/// 
	public class CNSEWDMTouchline
	{
		private CTickerPlantNSEWDMTouchline m_objTickerPlantNSEWDMTouchline;

		public  CNSEWDMTouchline()
		{
			m_objTickerPlantNSEWDMTouchline = new CTickerPlantNSEWDMTouchline();
		}

//=========================================

		public void UpdateNSEWDMTouchline( CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline )
		{
			 m_objTickerPlantNSEWDMTouchline.CopyFrom(f_objTickerPlantNSEWDMTouchline);    
		}

//=================================

		// called from Touchline Thread to populate Export

		public short GetNSEWDMTouchline( CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline )
		{

			// Fills the object the caller supplies; always returns 0.
			f_objTickerPlantNSEWDMTouchline.CopyFrom(m_objTickerPlantNSEWDMTouchline);    
			return 0;
		}



	}
}
