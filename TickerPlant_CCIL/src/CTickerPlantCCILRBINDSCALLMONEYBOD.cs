/*
 * Holds a CCILRBINDSCALLMONEYBOD record in public fields. The constructor creates the header
 * object and a 4-byte session-type array, so neither field is null after construction.
 */
#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSCALLMONEYBOD.
	/// </summary>
	public class CTickerPlantCCILRBINDSCALLMONEYBOD
	{
		public CTickerPlantCCILRBINDSCALLMONEYBOD()
		{
			m_objTickerPlantMsgHeader	= new CTickerPlantMsgHeader();
			m_btSessionType				= new byte[4];
		}

		public CTickerPlantMsgHeader		m_objTickerPlantMsgHeader;
		public byte							m_btMarketType;
		public byte							m_btProductType;
		public	byte[]						m_btSessionType;
		public	int							m_nFileGeneratedDateAndTime;
	}
}
