/*
 * Bundles a header, an int record count and ten preallocated CCILRBINDSOMScripDetail entries. The
 * constructor fills all ten slots, and nothing here ties m_nNumberOfRecords to the array length.
 */
#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSOMMultiScripInfo.
	/// </summary>
	public class CTickerPlantCCILRBINDSOMMultiScripInfo
	{
		public CTickerPlantCCILRBINDSOMMultiScripInfo()
		{
			m_objTickerPlantMsgHeader			= new CTickerPlantMsgHeader();
			m_objTickerPlantCCILRBINDSOMScripDetail = new CTickerPlantCCILRBINDSOMScripDetail[10];
			for( int i = 0; i < 10; i++ )
			{
				m_objTickerPlantCCILRBINDSOMScripDetail[i] = new CTickerPlantCCILRBINDSOMScripDetail();
			}

		}

		#region Data Members


		public CTickerPlantMsgHeader			m_objTickerPlantMsgHeader; 
		public int								m_nNumberOfRecords;
		public CTickerPlantCCILRBINDSOMScripDetail[] m_objTickerPlantCCILRBINDSOMScripDetail;	
		#endregion
	}
}
