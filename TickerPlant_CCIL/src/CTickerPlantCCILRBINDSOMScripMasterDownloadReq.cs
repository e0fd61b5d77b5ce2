/*
 * A request body with a header, allocated in the constructor, and a single int m_nLastUpdateTime.
 * The int stays zero until a caller sets it.
 */
#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSOMScripMasterDownloadReq.
	/// </summary>
	public class CTickerPlantCCILRBINDSOMScripMasterDownloadReq
	{
		public CTickerPlantCCILRBINDSOMScripMasterDownloadReq()
		{
			m_objTickerPlantMsgHeader			= new CTickerPlantMsgHeader();
		}
		#region Data Members


		public CTickerPlantMsgHeader			m_objTickerPlantMsgHeader;
		public			int						m_nLastUpdateTime;
		#endregion
	}
}
