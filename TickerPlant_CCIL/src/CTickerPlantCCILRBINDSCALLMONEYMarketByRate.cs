/*
 * Groups a 5-byte borrow/lend indicator, a rate serial number and an array of five best-five
 * entries. The constructor fills every slot, so code such as the touchline CopyFrom can index 0 to
 * 4 without null checks.
 */
#region Using Directives


using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSCALLMONEYMarketByRate.
	/// </summary>
	public class CTickerPlantCCILRBINDSCALLMONEYMarketByRate
	{
		public CTickerPlantCCILRBINDSCALLMONEYMarketByRate()
		{
			m_btBorrowLendIndicator					= new byte[5];
			m_objTickerPlantCCILRBINDSCALLMONEYBestFive	= new CTickerPlantCCILRBINDSCALLMONEYBestFive[5];

			for( int i = 0; i< 5; i++ )
				m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i]	= new CTickerPlantCCILRBINDSCALLMONEYBestFive();
		}
		public byte[]						m_btBorrowLendIndicator;
		public CTickerPlantCCILRBINDSCALLMONEYBestFive[]	m_objTickerPlantCCILRBINDSCALLMONEYBestFive;
		public	int						m_nRateSerialNumber;
	}
}
