using System;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
	/// <summary>
	/// Summary description for CDGCXFAOTouchline.
	/// </summary>
	public class CDGCXFAOTouchline
	{
		//Class For Holding a Single Instance of DGCX Touchline
		private CTickerPlantDGCXTouchline m_objTickerPlantDGCXTouchline;
		/// <summary>
		/// The holder always owns one snapshot object, so get can copy out before any update
		/// arrives.
		/// </summary>
		public CDGCXFAOTouchline()
		{
			// This instance is private and is never handed out; data only moves in and out through
			// CopyFrom.
			m_objTickerPlantDGCXTouchline = new CTickerPlantDGCXTouchline();
		}

		/// <summary>
		/// Updates the dgcx fao touchline.
		/// </summary>
		/// <param name="f_objTickerPlantDGCXTouchline">The reference object for the ticker plant dgcx touchline.</param>
		public void UpdateDGCXFAOTouchline(CTickerPlantDGCXTouchline  f_objTickerPlantDGCXTouchline)
		{
			//Copying the new incoming tick
			m_objTickerPlantDGCXTouchline.CopyFrom(f_objTickerPlantDGCXTouchline);
		}

		/// <summary>
		/// Gets the DGCX touchline.
		/// </summary>
		/// <param name="f_objTickerPlantDGCXTouchline">The refernce object for the ticker plant dgcx touchline class.</param>
		/// <returns>Returns 0 on Success.</returns>
		public short GetDGCXFAOTouchline(CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
		{
			//Copying From our own to client desired copy
			f_objTickerPlantDGCXTouchline.CopyFrom(m_objTickerPlantDGCXTouchline);
			// The return is always 0. Before the first update the caller receives the default
			// state of a new touchline.
			return 0;
		}
	}
}
