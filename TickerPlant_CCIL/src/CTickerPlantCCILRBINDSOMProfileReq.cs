/*
 * Carries one entry with an int FTCode, a single symbol-type byte and six byte arrays, which the
 * constructor sizes at 101, 5, 5, 21, 5 and 5 bytes. These sizes match the same-named arrays in
 * the SOM touchline class.
 */
#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSOMProfileReq.
	/// </summary>
	public class CTickerPlantCCILRBINDSOMProfileReq
	{
		public CTickerPlantCCILRBINDSOMProfileReq()
		{
			m_btISIN							= new byte[101];
			m_btInstrument						= new byte[5];
			m_btSettlementIndicator				= new byte[5];
			m_btInstrumentShortDescription		= new byte[21];
			m_btMarketType						= new byte[5];
			m_btBookIndicator					= new byte[5];
		}

		#region Data Members

		public			int						m_nFTCode;
		public			byte[]					m_btISIN;
		public			byte[]					m_btInstrument;
		public			byte[]					m_btSettlementIndicator;
		public			byte[]					m_btInstrumentShortDescription;
		public			byte[]					m_btMarketType;
		public			byte[]					m_btBookIndicator;
		public			byte					m_btSymbolType;
		
		#endregion
	}
}
