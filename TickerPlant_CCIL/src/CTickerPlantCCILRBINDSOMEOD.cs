/*
 * Mirrors the CALLMONEY BOD and EOD classes: a header, market and product type bytes, a 4-byte
 * session type and an int file-generated date and time. The header and the array are allocated on
 * construction.
 */
#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSOMEOD.
	/// </summary>
	public class CTickerPlantCCILRBINDSOMEOD
	{
		public CTickerPlantCCILRBINDSOMEOD()
		{
			m_objTickerPlantMsgHeader	= new CTickerPlantMsgHeader();
			m_btSessionType				= new byte[4];
		}


		public CTickerPlantMsgHeader		m_objTickerPlantMsgHeader;
		public byte							m_btMarketType;
		public byte							m_btProductType;
		public		byte[]					m_btSessionType;
		public		int						m_nFileGeneratedDateAndTime;
	}
}
