using TickerPlant_Common;

namespace TickerPlant_DCE
{
	#region CDCEScripDetail class declaration
	/// <summary>
	///	Terminology used:
	/// ScripCode - Token number allocated to the script
	/// BookType  - The BitsMsg transmission order type i.e. MarketOrder / BestLimit / Regular.
	/// LimitPriceForMarketOrder - Limit Price allocated to Market order when it fails to execute.
	/// </summary>
	public class CTickerPlantDCEScripDetail
	{
		 /// <summary>
		 /// Master record for one contract, keyed like the touchline by FT code plus exchange
		 /// symbol.
		 /// </summary>
		 public int				m_nFTCode;
		 public byte[]			m_btSymbol;
		 public byte[]			m_btExchangeSymbol;
		 public int				m_nExpiryDate;
		 public byte[]			m_btOptionType;
		 public int				m_nStrikePrice;
		 /// <summary>
		 /// Compared across the main and staging stores through their minimum and maximum to order
		 /// delta batches.
		 /// </summary>
		 public int				m_nLastUpdateTime;
		public short			m_nStrikePriceMultiplier;
		public short			m_nSessionIndicator;
		public byte[]	m_btTradingUnit;
		public byte[]	m_btPriceQuote;
		public byte[]	m_btTickSize;
		public byte[]	m_btDisplaySymbol;
		public byte[]	m_btDescription;
		public short	m_nRealTimeProcessFlag;
		public short	m_nTPPrecision;
		public int		m_nRecordNo;
		/// <summary>
		/// Byte field sizes: 21 for symbols and trading unit, 3 for option type, 11 for price quote
		/// and tick size, 31 for display symbol, 101 for description.
		/// </summary>
		public CTickerPlantDCEScripDetail()
		{
			m_btSymbol = new byte[21];
			m_btExchangeSymbol = new byte[21];
			m_btOptionType = new byte[3];
			m_btTradingUnit = new byte[21];
			m_btPriceQuote = new byte[11];
			m_btTickSize = new byte[11];
			m_btDisplaySymbol = new byte[31];
			m_btDescription = new byte[101];
		}
	}
	#endregion
}
