/*
 * Holds one touchline record per instance. UpdateCSEEQTouchline calls CopyFrom on the held record
 * with the caller's data, and GetCSEEQTouchline calls CopyFrom on the caller's record from the
 * held one, always returning 0.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_CSE
{	
	public class CCSEEQTouchline
	{			
		private CTickerPlantCSETouchlineInfo	m_objTickerPlantCSEEQTouchline;
		public CCSEEQTouchline()
		{						
			m_objTickerPlantCSEEQTouchline = new CTickerPlantCSETouchlineInfo();
		}
		
		public void UpdateCSEEQTouchline( CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline )
		{					
			m_objTickerPlantCSEEQTouchline.CopyFrom(f_objTickerPlantCSEEQTouchline);
			
		}
		
		public Int16 GetCSEEQTouchline( CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline )
		{			
			f_objTickerPlantCSEEQTouchline.CopyFrom( m_objTickerPlantCSEEQTouchline);			
			return 0;
		}

	}
}
