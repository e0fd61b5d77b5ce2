/*
 * Keeps one private RBINDSCALLMONEY touchline record per instance, created in the constructor so
 * it is not null. UpdateCCILRBINDSCALLMONEYTouchline copies an incoming record into it through
 * CopyFrom. GetCCILRBINDSCALLMONEYTouchline copies it out into the caller's object and returns 0,
 * and the stored instance itself is never returned.
 */
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
	public class CCCILRBINDSCALLMONEYTouchline
	{
		private CTickerPlantCCILRBINDSCALLMONEYTouchline m_objTickerPlantCCILRBINDSCALLMONEYTouchline;

		//Constructor for CCCILRBINDSCALLMONEYTouchline.
		public CCCILRBINDSCALLMONEYTouchline() 
		{
			m_objTickerPlantCCILRBINDSCALLMONEYTouchline = new CTickerPlantCCILRBINDSCALLMONEYTouchline();
		}

		public void UpdateCCILRBINDSCALLMONEYTouchline(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
		{
			this.m_objTickerPlantCCILRBINDSCALLMONEYTouchline.CopyFrom(f_objTickerPlantCCILRBINDSCALLMONEYTouchline);
		}


		public short GetCCILRBINDSCALLMONEYTouchline(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
		{
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.CopyFrom(this.m_objTickerPlantCCILRBINDSCALLMONEYTouchline);

			return 0;
		}


	}
}
