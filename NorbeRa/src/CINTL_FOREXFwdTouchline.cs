/*
 * Holds one forward touchline record in an object this class creates and owns; an update passes
 * the incoming record to that object's CopyFrom, and a read calls CopyFrom on the caller's object
 * with the stored one.
 */
namespace NorbeRa
{
	/// <summary>
	/// Summary description for CINTL_FOREXFwdTouchline.
	/// </summary>
	public class CINTL_FOREXFwdTouchline
	{
		private CTickerPlantIntlFOREXTouchline m_objTickerPlantIntlFOREXTouchline;

		public CINTL_FOREXFwdTouchline()
		{
			m_objTickerPlantIntlFOREXTouchline = new CTickerPlantIntlFOREXTouchline();
		}

		public void UpdateIntlFOREXFwdTouchline( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			m_objTickerPlantIntlFOREXTouchline.CopyFrom( f_objTickerPlantIntlFOREXTouchline );
		}

		public short GetIntlFOREXFwdTouchline( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			f_objTickerPlantIntlFOREXTouchline.CopyFrom( m_objTickerPlantIntlFOREXTouchline );
			// This always returns 0, so a caller's check for -1 never fails here.
			return( 0 );
		}
	}
}
