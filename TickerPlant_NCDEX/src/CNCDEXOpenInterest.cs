using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
	/// <summary>
	/// Summary description for: CNCDEXOpenInterest Class
	/// </summary>
	public class CNCDEXOpenInterest
	{
		/// <summary>
		/// One open interest snapshot per contract; it is created in the constructor so CopyFrom
		/// always has a target.
		/// </summary>
		CTickerPlantNCDEXOpenInterest m_objTickerPlantNCDEXOpenInterest;
		
		public CNCDEXOpenInterest()
		{
			// Created here so that UpdateNCDEXOpenInterest and GetNCDEXOpenInterest never find a
			// null field.
			m_objTickerPlantNCDEXOpenInterest = new CTickerPlantNCDEXOpenInterest();
		}
		/// <summary>
		/// Function Name : UpdateNCDEXOpenInterest
		/// Parameters    : TickerPlantNCDEXOpenInterest
		/// Return Value  : 
		/// Description   : This function will copy the open interest
		/// Creation Date : 30-Dec-2002
		/// </summary>
		public void UpdateNCDEXOpenInterest(CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest )
		{
			// Copies field values into the held object, so the caller may reuse its own instance
			// afterwards.
			m_objTickerPlantNCDEXOpenInterest.CopyFrom(f_objTickerPlantNCDEXOpenInterest);
		}

		/// <summary>
		/// Function Name : GetNCDEXOpenInterest
		/// Parameters    : NCDEX Open Interest Class object
		/// Return Value  : 0 on success and -1 on failure
		/// Description   : This function will get NCDEX Open Interest.
		/// Creation Date : 30-Dec-2002
		/// </summary>
		public short GetNCDEXOpenInterest(CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest )
		{
			// get NCDEXOpenInterest
			f_objTickerPlantNCDEXOpenInterest.CopyFrom(m_objTickerPlantNCDEXOpenInterest);
			// Always 0; the -1 check in the caller never triggers.
			return 0;
		}
	}
}
