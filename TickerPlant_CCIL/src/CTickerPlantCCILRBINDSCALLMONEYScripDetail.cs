/*
 * Holds one scrip's identity, indicator, multiplier and date fields. The constructor sizes the
 * three byte arrays at 21, 5 and 5 bytes, and the ints and the double start at zero until a caller
 * sets them.
 */
#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSCALLMONEYScripDetail.
	/// </summary>
	public class CTickerPlantCCILRBINDSCALLMONEYScripDetail
	{
		public CTickerPlantCCILRBINDSCALLMONEYScripDetail()
		{
			m_btInstrumentIdentity				= new byte[21];
			m_btInstrumentIndicator				= new byte[5];
			m_btSettlementIndicator				= new byte[5];
		}

		#region Data Members

		public	int						m_nFTCode;
		public	byte[]					m_btInstrumentIdentity;
		public	byte[]					m_btInstrumentIndicator;
		public	byte[]					m_btSettlementIndicator;
		/// <summary>
		/// This field is a double despite its m_n prefix.
		/// </summary>
		public	double					m_nPriceMultiplier;
        public	int						m_nSettlementDate;
		public	int						m_nMaturityDate;
		public	int						m_nLastUpdateTime;
		public	int						m_nCreationTime;
		public	int						m_nNoOfRecords;
		#endregion
	}
}
