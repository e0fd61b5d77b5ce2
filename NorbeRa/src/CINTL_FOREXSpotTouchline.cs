/*
 * Holds one spot touchline record in an object this class creates and owns; an update passes the
 * incoming record to that object's CopyFrom, and a read calls CopyFrom on the caller's object with
 * the stored one.
 */
namespace NorbeRa
{
	/// <summary>
	/// Summary description for CINTL_FOREXSpotTouchline.
	/// </summary>
	public class CINTL_FOREXSpotTouchline
	{
		private CTickerPlantIntlFOREXTouchline m_objTickerPlantIntlFOREXTouchline;

		public CINTL_FOREXSpotTouchline()
		{
			m_objTickerPlantIntlFOREXTouchline = new CTickerPlantIntlFOREXTouchline();
		}

		public void UpdateIntlFOREXSpotTouchline( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			m_objTickerPlantIntlFOREXTouchline.CopyFrom( f_objTickerPlantIntlFOREXTouchline );
		}

		public short GetIntlFOREXSpotTouchline( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			f_objTickerPlantIntlFOREXTouchline.CopyFrom( m_objTickerPlantIntlFOREXTouchline );
			// This always returns 0, so a caller's check for -1 never fails here.
			return( 0 );
		}
	}
}
