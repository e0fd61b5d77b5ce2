/*
 * Keeps a private CTickerPlantSGXTouchline. Updates copy into it and reads copy out of it, so the
 * stored instance is never handed to callers.
 */
namespace TickerPlant_SGX
{
	public class CSGXFAOTouchline
	{
		private CTickerPlantSGXTouchline	m_objTickerPlantSGXTouchline;
		public CSGXFAOTouchline()
		{
			m_objTickerPlantSGXTouchline	=	new CTickerPlantSGXTouchline();
		}

		public void UpdateSGXFAOTouchline(CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
		{
			m_objTickerPlantSGXTouchline.CopyFrom(f_objTickerPlantSGXTouchline);
		}

		public short GetSGXFAOTouchline(CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
		{
			f_objTickerPlantSGXTouchline.CopyFrom(m_objTickerPlantSGXTouchline);
			return 0;
		}
	}
}
