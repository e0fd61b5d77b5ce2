using System;

namespace TickerPlant_NSE
{
	#region Description Tag
	// Name			: CNSEFAOSpreadTouchline
	// Description	: This class holds the touchline information of an NSE FAO spread.
	// Revision History	:
	#endregion
	
	public class CNSEFAOSpreadTouchline
	{
		/// <summary>
		/// One snapshot object is created per instance and reused; updates copy into it rather than
		/// replace it.
		/// </summary>
		private CTickerPlantNSEFAOSpreadTouchline m_objTickerPlantNSEFAOSpreadOrderUpdateInfo;

		// Name				:	CNSEFAOSpreadTouchline
		// Desription		:	Default Constructor
		// Revision History	:
		public CNSEFAOSpreadTouchline()
		{
			m_objTickerPlantNSEFAOSpreadOrderUpdateInfo=new CTickerPlantNSEFAOSpreadTouchline();
		}


		// Name				:	UpdateNSEFAOTouchline()
		// Description		:	This function updates CTickerPlantNSEFAOSpreadTouchline.
		// Parameter Info	:	in  -	CTickerPlantNSEFAOSpreadTouchline
		//						out -
		// Return Type		:	Void
		// Revision History	:
		public void UpdateNSEFAOTouchline(CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOSpreadOrderUpdateInfo)
		{
			// Copying keeps this snapshot separate from the caller's object, which the caller can
			// then reuse or change.
			m_objTickerPlantNSEFAOSpreadOrderUpdateInfo.CopyFrom(f_objTickerPlantNSEFAOSpreadOrderUpdateInfo);
		}

		// Name				:	GetNSEFAOTouchline()
		// Description		:	This gets the spread touchline details.
		// Parameter Info	:	in  	: 
		//						out 	: CTickerPlantNSEFAOSpreadTouchline
		// Return Type		:	Integer	
		//								[ 0]  	Success
		// Revision History	:
		public short GetNSEFAOTouchline(CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOSpreadOrderUpdateInfo)
		{
			// The caller supplies the target; it must not be null, and it receives a copy, never
			// the stored snapshot.
			f_objTickerPlantNSEFAOSpreadOrderUpdateInfo.CopyFrom(m_objTickerPlantNSEFAOSpreadOrderUpdateInfo);
			return 0;
		}
	}
}
