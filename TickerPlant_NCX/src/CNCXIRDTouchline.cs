/*
 * Keeps a private CTickerPlantNCXFAOTouchline that the constructor creates. UpdateNCXIRDTouchline
 * copies a caller's object into it, and GetNCXIRDTouchline copies it back into the caller's
 * object, always returning 0.
 */
using TickerPlant_Common;


namespace TickerPlant_NCX
{
	/// <summary>
	/// Summary description for CNCXIRDTouchline.
	/// </summary>
	public class CNCXIRDTouchline
	{
		private CTickerPlantNCXFAOTouchline m_objTickerPlantNCXIRDTouchline;

		public CNCXIRDTouchline()
		{
			m_objTickerPlantNCXIRDTouchline = new CTickerPlantNCXFAOTouchline();
		}

		public void UpdateNCXIRDTouchline(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
		{
			m_objTickerPlantNCXIRDTouchline.CopyFrom(f_objTickerPlantNCXIRDTouchline);
		}

		public short GetNCXIRDTouchline(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
		{
			f_objTickerPlantNCXIRDTouchline.CopyFrom(m_objTickerPlantNCXIRDTouchline);
			return 0;
		}

	}
}
