/*
 * Holds a header, a short message code, an int record count and an array of ten
 * CCILRBINDSOMProfileReq entries, all allocated in the constructor so every slot can be used at
 * once. Nothing here ties m_nNoOfRecords to the array length.
 */
#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSOMCntrlBCastReqMsg.
	/// </summary>
	public class CTickerPlantCCILRBINDSOMCntrlBCastReqMsg
	{
		#region Data Members

		public CTickerPlantMsgHeader			m_objTickerPlantMsgHeader;

		public			short						m_nMessageCode;
		public			int						m_nNoOfRecords;
		public			CTickerPlantCCILRBINDSOMProfileReq[]		m_objCCILRBINDSOMProfileReq;
		
		#endregion

		public CTickerPlantCCILRBINDSOMCntrlBCastReqMsg()
		{
			m_objTickerPlantMsgHeader			= new CTickerPlantMsgHeader();
			m_objCCILRBINDSOMProfileReq			= new CTickerPlantCCILRBINDSOMProfileReq[10];
			for( int i = 0; i < 10; i++ )
			{
				m_objCCILRBINDSOMProfileReq[i]		= new CTickerPlantCCILRBINDSOMProfileReq();
			}
		}

	}
}
