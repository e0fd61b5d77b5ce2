/*
 * Holds one touchline record: the constructor allocates a private CTickerPlantMCXSETouchline,
 * UpdateMCXSEFAOTouchline fills it from an incoming touchline via CopyFrom, and
 * GetMCXSEFAOTouchline copies it back out into a caller-supplied object.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CMCXSEFAOTouchline
	{
		#region Variable Declaration

		private CTickerPlantMCXSETouchline m_objTickerPlantMCXSETouchline;
		
		#endregion
		
		#region Constructor

		public CMCXSEFAOTouchline()
		{
			// The field is its own instance, so later changes to the caller's object do not reach
			// it unless Update is called again.
			m_objTickerPlantMCXSETouchline = new CTickerPlantMCXSETouchline();
		}

		#endregion

		#region Public Function

		public void UpdateMCXSEFAOTouchline(CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
		{
			m_objTickerPlantMCXSETouchline.CopyFrom(f_objTickerPlantMCXSETouchline);
		}
		public Int16 GetMCXSEFAOTouchline(CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
		{
			f_objTickerPlantMCXSETouchline.CopyFrom(m_objTickerPlantMCXSETouchline);
			// Always reports success.
			return 0;
		}

		#endregion
	}
}
