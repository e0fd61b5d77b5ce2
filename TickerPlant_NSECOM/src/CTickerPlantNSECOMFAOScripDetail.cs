/*
 * Holds the full scrip record for a commodity FAO contract as public fields, with no behavior
 * beyond its constructor. Text fields are byte arrays, most of them allocated at fixed lengths so
 * that code copying into them, such as CTickerPlantNSECOMFAOScripInfo.CopyFrom, can write known
 * byte counts: 11 for symbol, 7 for instrument name, 3 for option type and 24 for commodity specs.
 */
namespace TickerPlant_NSECOM
{
	/// <summary>
	/// Summary description for CTickerPlantNSECOMFAOScripDetail.
	/// </summary>
	public class CTickerPlantNSECOMFAOScripDetail
	{
		public int m_nFTCode;
		public int m_nToken;
		public int m_nAssetToken;
		public byte[] m_btInstrumentName;
		public byte[] m_btSymbol;
		public byte[] m_btSeries;
		public byte[] m_btReserved;
		public int m_nExpiryDate;
		public int m_nStrikePrice;
		public byte[] m_btOptionType;
		public byte[] m_btPrecision;
		public short m_nCALevel;
		public byte[] m_btReserved2;
		public CTickerPlantNSECOMFAOBestBuy[] m_objTickerPlantNSECOMFAOBestBuy;
		public CTickerPlantNSECOMFAOBestSell[] m_objTickerPlantNSECOMFAOBestSell;
		public short m_nAdmissionType;
		public short m_nIssueRate;
		public short m_nNormalSecurityStatus;
		public short m_nNormalMarketAllowed;
		/// <summary>
		/// Each status and allowed pair is followed by its own 3-byte reserved array, repeated for
		/// the normal, odd-lot, spot and auction groups.
		/// </summary>
		public byte[] m_btReserved33;
		//------------------------------------------
		public short m_nOddLotSecurityStatus;
		public short m_nOddLotMarketAllowed;
		public byte[] m_btReserved331;
		//------------------------------------------
		public short m_nSpotSecurityStatus;
		public short m_nSpotMarketAllowed;
		public byte[] m_btReserved332;
		//-------------------------------------------
		public short m_nAuctionSecurityStatus;
		public short m_nAuctionMarketAllowed;
		public byte[] m_btReserved333;
		//-------------------------------------------
		public int m_nIssueStartDate;
		public int m_nSettlementDate;
		public int m_nContractMaturityDate;
		public int m_nMarginPercentage;
		public int m_nMinimumLotQuantity;
		public int m_nBoardLotQuantity;
		public int m_nTickSize;
		public double m_nIssuedCapital;
		public double m_nFreezeQuantity;
		public int m_nWarningQuantity;
		public int m_nListingDate;
		public int m_nExpulsionDate;
		public int m_nReadmissionDate;
		public int m_nRecordDate;
		public int m_nNoDeliveryStartDate;
		public int m_nNoDeliveryEndDate;
		public int m_nLowPriceRange;
		public int m_nHighPriceRange;
		public int m_nExDate;
		public int m_nBookClosureStartDate;
		public int m_nBookClosureEndDate;
		public int m_nLocalDBUpdateDateTime;
		public int m_nExcerciseStartDate;
		public int m_nExcerciseEndDate;
		public short m_nTickerSelection;
		public short m_nQuantityMultiplier;
		public byte[] m_btQualitySpecs;
		public byte[] m_btName;
		public byte m_btAGMEGM;
		public byte m_btInterestDividend;
		public byte m_btRightsBonus;
		public byte m_btSpecialTerms;
		public byte[] m_btCommoditySpecs;
		public byte m_btExStyle;
		public byte m_btExAllowed;
		public byte m_btExRejectionAllowed;
		public byte m_btPlAllowed;
		public byte m_btCheckSum;
		public byte m_btIsCorporateAdjusted;
		//------------------------------------
		public byte[] m_btRemarks;
		public byte[] m_btSymbolForAsset;
		public byte[] m_btInstrumentOfAsset;
		public int m_nBasePrice;
		public int m_nLastUpdateTime;
		/// <summary>
		/// The delete flag and market type are single bytes, not arrays, so they need no
		/// allocation.
		/// </summary>
		public byte m_btDeleteFlag;
		public byte m_btMarketType;
		//-------------------------------------
		
		public CTickerPlantNSECOMFAOScripDetail()
		{
			// m_btPrecision and m_btQualitySpecs get no array here and stay null until assigned,
			// so code writing into them must allocate first.
			m_btInstrumentName = new byte[7];
			m_btSymbol = new byte[11];
			m_btSeries = new byte[3];
			m_btReserved = new byte[5];
			m_btOptionType = new byte[3];
			m_btReserved2 = new byte[4];
			m_btReserved33 = new byte[3];
			m_btReserved331 = new byte[3];
			m_btReserved332 = new byte[3];
			m_btReserved333 = new byte[3];
			m_btName = new byte[26];
			m_btRemarks = new byte[25];
			m_btSymbolForAsset = new byte[11];
			m_btInstrumentOfAsset = new byte[7];
			// Creating these four-slot arrays does not create their elements; every slot of both
			// starts as null until an object is stored in it.
			m_objTickerPlantNSECOMFAOBestBuy = new CTickerPlantNSECOMFAOBestBuy[4];
			m_objTickerPlantNSECOMFAOBestSell = new CTickerPlantNSECOMFAOBestSell[4];
			m_btCommoditySpecs = new byte[24];
		}
	}
}
