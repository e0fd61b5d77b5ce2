/*
 * Declares plain field holders for GBOT data: an OHLC quadruple, one level of buy and sell depth,
 * and the full contract detail record. They carry no logic. CTickerPlantGBOTFAOTouchline holds one
 * OHLC object and five depth levels, and CTickerPlantGBOTScripInfo holds one detail record. The
 * detail constructor allocates every byte buffer at the SizeConst of the same-named field in
 * tagInfoFeedGBOTScripDetail, so fixed-length copies between the two line up.
 */
namespace TickerPlant_GBOT
{
	/// <summary>
	/// Field order matches tagInfoFeedGBOTOHLC. Copies elsewhere go by field name, not by position.
	/// </summary>
	public class CTickerPlantGBOTOHLC
	{
		public int		m_nOpenPrice;
		public int		m_nHighPrice;
		public int		m_nLowPrice;
		public int		m_nClosePrice;
	}

	/// <summary>
	/// One depth level whose field order matches tagInfoFeedGBOTBestBuySell. The touchline class
	/// copies its four values by name.
	/// </summary>
	public class CTickerPlantGBOTBestBuySell
	{
		public int		m_nBuyQty;
		public int		m_nBuyPrice;
		public int		m_nSellQty;
		public int		m_nSellPrice;
	}

	/// <summary>

	/// Contract fields of the GBOT master, after the BFX part's CTickerPlantBFXScripDetail.

	/// </summary>

	public class CTickerPlantGBOTScripDetail
	{
		public int		m_nFTCode;
		public byte[]	m_btRecordType;
		public int		m_nInstrumentId;

		public int		m_nUniqueIdentifier;
		public int		m_nUnderlyingUniqueIdentifier;
		public byte[]	m_btProductCode;
		public byte[]	m_btUnderlyingAsset;
		public byte[]	m_btUnderlyingGroup;
		public byte[]	m_btOptionType;
		public int		m_nStrikePrice;
		public int		m_nContractExpiry;
		public int		m_nBasePrice;
		public byte[]	m_btProductDescription;
		public int		m_nQuotationQty;
		public byte[]	m_btQuotationUnit;
		public int		m_nReserved1;
		public int		m_nReserved2;
		public byte[]	m_btReserved3;
		public int		m_nReserved4;
		public int		m_nTradableLot;
		public int		m_nPriceTick;
		public int		m_nNearMonthProduct;
		public int		m_nFarMonthProduct;
		public int		m_nProductStartDate;
		public int		m_nProductEndDate;
		public int		m_nTenderStartDate;
		public int		m_nTenderEndDate;
		public int		m_nDeliveryStartDate;
		public int		m_nDeliveryEndDate;
		public int		m_nExpiryProcessDate;
		/// <summary>
		/// A single byte, as in the feed record, unlike the byte[] text fields.
		/// </summary>
		public byte		m_btMarginIndicator;
		public int		m_nRegularBuyMargin;
		public int		m_nRegularSellMargin;
		public int		m_nSpecialBuyMargin;
		public int		m_nSpecialSellMargin;
		public int		m_nTenderBuyMargin;
		public int		m_nTenderSellMargin;
		public int		m_nDeliveryBuyMargin;
		public int		m_nDeliverySellMargin;
		public int		m_nLimitForAllClient;
		public int		m_nLimitForOnlyAllClient;
		public int		m_nLimitForOnlyAllOwn;
		public int		m_nLimitPerClientAccount;
		public int		m_nLimitPerOwnAccount;
		public byte		m_btSpreadBenefitAllowed;
		public byte		m_btRecordDeleted;
		public byte[]	m_btRemarks;
		public int		m_nPriceNumerator;
		public int		m_nPriceDenominator;
		public int		m_nGeneralNumerator;
		public int		m_nGeneralDenominator;
		public int		m_nLotNumerator;
		public int		m_nLotDenominator;
		public int		m_nDecimalLocator;
		public int		m_nBlockDeal;
		public byte[]	m_btTradingCurrencyCode;
		public byte[]	m_btSettlingCurrency;
		public int		m_nDeliveryWeight;
		public byte[]	m_btDeliveryUnit;
		public int		m_nLastUpdateTime;
		public short	m_nRealTimeProcessFlag;
		public byte[]	m_btDisplaySymbol;
		public byte[]	m_btDescription;
		public byte[]	m_btSpreadMonth;
		public short	m_nTPPrecision;
		public byte[]	m_btContractMonth;
		public int		m_nRecordNo;

		/// <summary>
		/// Only the byte buffers are allocated here. Numeric and single-byte fields start at zero,
		/// so a new detail reads as zeros and all-zero buffers until it is filled.
		/// </summary>
		public CTickerPlantGBOTScripDetail()
		{
			m_btRecordType			= new byte[7];
			m_btProductCode			= new byte[11];
			m_btUnderlyingAsset		= new byte[11];
			m_btUnderlyingGroup		= new byte[26];
			m_btOptionType			= new byte[3];
			m_btProductDescription	= new byte[26];
			m_btQuotationUnit		= new byte[6];
			m_btReserved3			= new byte[6];
			m_btRemarks				= new byte[26];
			m_btTradingCurrencyCode	= new byte[4];
			m_btSettlingCurrency	= new byte[4];
			m_btDeliveryUnit		= new byte[6];
			m_btDisplaySymbol		= new byte[31];
			m_btDescription			= new byte[101];
			m_btSpreadMonth			= new byte[26];
			m_btContractMonth		= new byte[11];
		}
	}
}
