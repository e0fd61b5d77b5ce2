/*
 * Holds one private touchline record. Updates copy a caller's values into it through CopyFrom, and
 * reads copy them back into a caller-supplied object, so the stored instance itself is never
 * handed out.
 */
namespace TickerPlant_CCIL
{
	public class CCCILCBLOTouchline
	{
		private CTickerPlantCCILCBLOTouchline m_objTickerPlantCCILCBLOTouchline;

		//Constructor for CCCILCBLOTouchline.
		public CCCILCBLOTouchline() 
		{
			m_objTickerPlantCCILCBLOTouchline = new CTickerPlantCCILCBLOTouchline();
		}

		public void UpdateCCILCBLOTouchline(CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
		{
			this.m_objTickerPlantCCILCBLOTouchline.CopyFrom(f_objTickerPlantCCILCBLOTouchline);
		}


		public short GetCCILCBLOTouchline(CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
		{
			f_objTickerPlantCCILCBLOTouchline.CopyFrom(this.m_objTickerPlantCCILCBLOTouchline);

			return 0;
		}
	}
}
