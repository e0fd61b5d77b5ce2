/*
 * Declares plain data holders for MCXSE downloads: three request types that each pair a message
 * header with a last-update time, a scrip master detail record, and a reserved detail record. None
 * has behaviour beyond its constructor. Each constructor creates the header or allocates every
 * byte buffer at a fixed length, so code that fills these objects can write into them without
 * checking for null.
 */
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// The three request classes have identical fields and are told apart only by their type.
    /// </summary>
    public class CTickerPlantMCXSEFTCodeLinkDownloadReq
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		/// <summary>
		/// Stays zero after construction until a caller sets it.
		/// </summary>
		public int m_nLastUpdateTime;
        public CTickerPlantMCXSEFTCodeLinkDownloadReq()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }

    public class CTickerPlantMCXSEScripMasterDownloadReq
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nLastUpdateTime;

        public CTickerPlantMCXSEScripMasterDownloadReq()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }

    public class CTickerPlantMCXSEMktStatisticsDownloadReq
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nLastUpdateTime;

        public CTickerPlantMCXSEMktStatisticsDownloadReq()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }

    /// <summary>
    /// A flat scrip record that mixes core contract fields with a block of additional fields.
    /// Numeric fields default to zero and every byte field is preallocated by the constructor.
    /// </summary>
    public class CTickerPlantMCXSEScripDetail
    {
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
	    public byte[] m_btInstrumentCode;
	    public short m_nMCXSEInstrumentType;
	    public short m_nPermitTrading;
	    public int  m_nContractStartDate;
	    public int  m_nLastTradingDate;
	    public int  m_nLotSize;
	    public int  m_nTickSize;
	    public byte[] m_btInstrumentDescription;
	    public int  m_nDeliveryStartDate;
	    public int  m_nDeliveryEndDate;
	    public short m_nIndexFlag;
	    public short m_nDefaultIndex;
	    public short m_nGroupIndex;
	    public short m_nFeedFlag;
	    public int  m_nLastModifiedDate;
	    /// <summary>
	    /// A single byte, not a buffer, unlike the other byte fields here.
	    /// </summary>
	    public byte m_btInstrumentDeleted;
	    public byte [] m_btInstrumentInfo;
	    public short m_nMinimumLot;
	    public int   m_nTenderPeriodStartDate;
	    public int   m_nTenderPeriodEndDate;
        
        //Additional Fields
        public byte[] m_btCommodityGroup;
	    public byte[] m_btNameofUnderlyingCommodity;
	    public int m_nIdentifieroftheUnderlying;
	    public byte[] m_btInstrumentName;
	    public int m_nOriginalExpiryDate;
	    public int m_nStrikePrice;
	    public byte[] m_btOptionType;
	    public short m_nCALevel;
	    public byte[] m_btPriceQuoteUnit;
	    public int m_nPriceQuoteQuantity;
	    public short m_nTermsofDailyPriceRange;
	    public double m_nDailyPriceRange;
	    public short m_nTenderPeriodIndicator;
	    public short m_nSettlementMethod;
	    public short m_nTermsofMargin;
	    public double m_nMarginRate;
	    public int m_nBasePrice;
	    public int m_nMaximumSingleTransactionQuantity;
	    public double m_nMaximumSingleTransactionValue;
	    public int m_nNearMonthInstrumentIdentifier;
	    public int m_nFarMonthInstrumentIdentifier;
	    public byte[] m_btTradingUnit;
	    public double m_nTradingUnitFactor;
	    public byte[] m_btDeliveryUnit;
		public double m_nPriceNumerator;
		public byte[] m_btSpecification;
		public double m_nPriceDenominator;
		public double m_nGeneralNumerator;
		public double m_nGeneralDenominator;
		public int m_nLastUpdateTime;
        /// <summary>
        /// Allocated at 21 bytes, the same length as the touchline's display symbol buffer.
        /// </summary>
        public byte[] m_btMCXSEDisplaySymbol;
        public int m_nRecordNo;

		/// <summary>
		/// Allocates all twelve byte arrays at fixed lengths. Nothing later resizes them, so any
		/// code filling this record must write within these lengths.
		/// </summary>
		public CTickerPlantMCXSEScripDetail()
        {   
            m_btInstrumentCode = new byte[14];
            m_btInstrumentDescription = new byte[26];
            m_btInstrumentInfo = new byte[41];
            m_btCommodityGroup = new byte[26];
            m_btNameofUnderlyingCommodity = new byte[11];
            m_btInstrumentName = new byte[7];
            m_btOptionType = new byte[3];
            m_btPriceQuoteUnit = new byte[6];
            m_btTradingUnit = new byte[6];
            m_btDeliveryUnit = new byte[6];
            m_btSpecification= new byte[101];
            m_btMCXSEDisplaySymbol = new byte[21];
        }
    }
    /// <summary>
    /// Of the reserved fields, only m_btReserved1 and m_btReserved4 are allocated. Every other
    /// field is a number that stays zero until set.
    /// </summary>
    public class CTickerPlantMCXSEReservedScripDetail
    {
        public byte[] m_btReserved1;
        public int m_nReserved2;
        public int m_nReserved3;
        public byte[] m_btReserved4;
        public short m_nReserved5;
        public short m_nReserved6;
        public short m_nReserved7;
        public short m_nReserved8;
        public short m_nReserved9;
        public int m_nReserved10;
        public int m_nReserved11;
        public int m_nReserved12;
        public int m_nReserved13;
        public int m_nReserved14;
        public int m_nReserved15;
        public short m_nReserved16;
        public short m_nReserved17;
        public short m_nReserved18;
        public short m_nReserved19;
        public short m_nReserved20;
        public int m_nReserved21;
        public short m_nReserved22;
        public short m_nReserved23;
        public short m_nReserved24;
        public short m_nReserved25;
        public short m_nReserved26;
        public short m_nReserved27;
        public short m_nReserved28;
        public short m_nReserved29;
        public short m_nReserved30;
        public short m_nReserved31;
        public short m_nReserved32;
        public CTickerPlantMCXSEReservedScripDetail()
        {
            m_btReserved1 = new byte[4];
            m_btReserved4 = new byte[13];
        }
    }
}
