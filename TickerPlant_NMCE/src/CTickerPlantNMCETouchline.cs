/*
 * Plain data holders for NMCE: a touchline quote that plugs into the common message framework, and
 * a scrip record made of a header plus a detail block. Every byte-string field is a fixed-size
 * array allocated in its constructor. Each CopyFrom writes into the receiver's existing arrays,
 * header and nested objects instead of taking the source's, so after a copy the two objects do not
 * share those references. The lengths passed to Buffer.BlockCopy must match the constructor sizes,
 * because a shorter source or destination makes the copy throw.
 */
using System;
using System.Runtime;
using TickerPlant_Common;

namespace TickerPlant_NMCE
{
	/// <summary>
	/// A touchline record carried as a CGeneralMessage; the overrides below give the framework its
	/// segment, instrument type and message code.
	/// </summary>
	public class CTickerPlantNMCETouchline: CGeneralMessage
	{
		//MsgHeader
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

		//Data Part
		public int m_nFTCode;
		public int m_nInstrumentIdentifier; 
		public int m_nIdentifierOfTheUnderlying;
		/// <summary>
		/// Byte-string fields have fixed widths set in the constructor: symbol and series code take
		/// 21 bytes, option type takes 3, and the two unit fields take 11 each.
		/// </summary>
		public byte [] m_btSymbol;
		public byte [] SeriesCode;
		public int m_nContractExpiry;
		public int m_nStrikePrice;
		public byte []	m_btOptionType;
		public byte m_btMarketType;
		public int m_nBuyQty;
		public int m_nBuyPrice; 
		public int m_nSellQty;
		public int m_nSellPrice;
		public int m_nLastTradedPrice;
		public int m_nLastTradedQty;
		public int m_nTotalQtyTraded;
		public CTickerPlantNMCEOHLC m_objTickerPlantNMCEOHLC;
		public byte [] m_btPriceQuotationUnit;
		public byte [] m_btTradingUnit;
		/// <summary>
		/// Held as a double even though the name has the int prefix; CopyFrom assigns it directly
		/// with no conversion.
		/// </summary>
		public double m_nTotalTradedValue;
		public int m_nOpenInterest;
		public int m_nPreviousDayOpenInterest;
		public int m_nLifeTimeHighPrice;
		public int m_nLifeTimeLowPrice;
		public int m_nMultipleFactor;
		public int m_nPreviousClosePrice;
		public int m_nContractType;
		public int m_nMarketLot;

		/// <summary>
		/// Returns the same constant for every touchline. The header's own segment field is not
		/// used here, although CopyFrom copies it.
		/// </summary>
		public override int GetSegmentId()
		{
			return 15;
		}

		/// <summary>
		/// Reads from the header, which the constructor creates, so this call does not meet a null
		/// header unless the public field is replaced.
		/// </summary>
		public override int GetInstrumentType()
		{
			return (m_objTickerPlantMsgHeader.m_nInstrumentType);
		}

		/// <summary>
		/// Maps instrument type to message code: 1 gives 1, 2 gives 2, and any other value, such as
		/// 0 or 3, gives 0. The header's own m_nMsgCode is not consulted.
		/// </summary>
		public override int GetMsgCode()
		{
			if (m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
			{
				return(1);
			}
			else if (m_objTickerPlantMsgHeader.m_nInstrumentType == 2)
			{
				return(2);
			}
			return 0;
		}

		/// <summary>
		/// Empty Constructor
		/// </summary>
		public CTickerPlantNMCETouchline()
		{
			// Nested objects and buffers are created up front so that CopyFrom can write into them
			// without null checks.
			m_objTickerPlantNMCEOHLC = new CTickerPlantNMCEOHLC();

			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_btSymbol = new byte[21];
			SeriesCode = new byte[21];
			m_btOptionType = new byte[3];
			m_btPriceQuotationUnit = new byte[11];
			m_btTradingUnit = new byte[11];
		}

		/// <summary>
		/// Copies every field declared in this class, plus six header fields and the version bytes,
		/// from the source. The source must have been built by this constructor or have arrays at
		/// least as long.
		/// </summary>
		public void CopyFrom(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
			// Copies the first 12 version bytes. Both header arrays must hold at least 12 bytes,
			// or BlockCopy throws ArgumentException.
			Buffer.BlockCopy(f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			m_nBuyPrice = f_objTickerPlantNMCETouchline.m_nBuyPrice;
			m_nBuyQty = f_objTickerPlantNMCETouchline.m_nBuyQty;
			m_nContractExpiry = f_objTickerPlantNMCETouchline.m_nContractExpiry;
			m_nFTCode = f_objTickerPlantNMCETouchline.m_nFTCode;
			m_nIdentifierOfTheUnderlying = f_objTickerPlantNMCETouchline.m_nIdentifierOfTheUnderlying;
			m_nInstrumentIdentifier = f_objTickerPlantNMCETouchline.m_nInstrumentIdentifier;
			m_nLastTradedPrice = f_objTickerPlantNMCETouchline.m_nLastTradedPrice;
			m_nLastTradedQty = f_objTickerPlantNMCETouchline.m_nLastTradedQty;
			m_nLifeTimeHighPrice = f_objTickerPlantNMCETouchline.m_nLifeTimeHighPrice;
			m_nLifeTimeLowPrice = f_objTickerPlantNMCETouchline.m_nLifeTimeLowPrice;
			m_nMultipleFactor = f_objTickerPlantNMCETouchline.m_nMultipleFactor;
			m_nOpenInterest = f_objTickerPlantNMCETouchline.m_nOpenInterest;
			m_nPreviousClosePrice = f_objTickerPlantNMCETouchline.m_nPreviousClosePrice;
			m_nPreviousDayOpenInterest = f_objTickerPlantNMCETouchline.m_nPreviousDayOpenInterest;
			m_nSellPrice = f_objTickerPlantNMCETouchline.m_nSellPrice;
			m_nSellQty = f_objTickerPlantNMCETouchline.m_nSellQty;
			m_nStrikePrice = f_objTickerPlantNMCETouchline.m_nStrikePrice;
			m_nTotalQtyTraded = f_objTickerPlantNMCETouchline.m_nTotalQtyTraded;
			m_nTotalTradedValue = f_objTickerPlantNMCETouchline.m_nTotalTradedValue;
			m_objTickerPlantNMCEOHLC.m_nCloseRate = f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nCloseRate;
			m_objTickerPlantNMCEOHLC.m_nHighRate = f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nHighRate;
			m_objTickerPlantNMCEOHLC.m_nLowRate = f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nLowRate;
			m_objTickerPlantNMCEOHLC.m_nOpenRate = f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nOpenRate;

			// The lengths here repeat the constructor sizes, so a size change must be made in both
			// places.
			Buffer.BlockCopy(f_objTickerPlantNMCETouchline.SeriesCode, 0, SeriesCode, 0, 21);
			Buffer.BlockCopy(f_objTickerPlantNMCETouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_objTickerPlantNMCETouchline.m_btPriceQuotationUnit, 0, m_btPriceQuotationUnit, 0, 11);
			Buffer.BlockCopy(f_objTickerPlantNMCETouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
			Buffer.BlockCopy(f_objTickerPlantNMCETouchline.m_btTradingUnit, 0, m_btTradingUnit, 0, 11);
			m_btMarketType = f_objTickerPlantNMCETouchline.m_btMarketType;
			m_nContractType = f_objTickerPlantNMCETouchline.m_nContractType;
			m_nMarketLot = f_objTickerPlantNMCETouchline.m_nMarketLot;
		}
	}
	//NMCE Scripinfo

	public class CTickerPlantNMCEScripDetail
	{
		/// <summary>
		/// Scrip-master detail record. It has no copy method of its own and is copied through
		/// CTickerPlantNMCEScripInfo.CopyFrom.
		/// </summary>
		public int m_nFTCode;
		public int m_nProductId;
        public byte[] m_btProductType;
        public int m_nAssertId;
        public byte[] m_btProductCode;
        public byte[] m_btSeriesName;
        public byte[] m_btSymbol;
        public byte[] m_btSeriesCode;
        public int m_nSeriesId;
        public byte m_btSeriesType;
        /// <summary>
        /// Held as a double, like the traded value in the touchline, despite the int-style prefix.
        /// </summary>
        public double m_nPriceMultiplier;
        public int m_nDecimalLocator;
        public int m_nMarketLot;
        public int m_nCeilingDepth;
        public byte[] m_btOptionType;
        public int m_nStrikePrice;
        public int m_nNearSeriesId;
        public int m_nFarSeriesId;
        public int m_nSeriesStartDate;
        public int m_nSeriesExpiryDate;
        public byte[] m_btContractMonth;
        public byte[] m_btSeriesCodeWithStrikePrice;
		public int m_nLastUpdateTime;
		public int m_nCreationTime;
		public int m_nLastModifiedTime;
		public int m_nRecordNo;

        /// <summary>
        /// Buffer sizes are: product type 4, product code 8, series name 31, symbol 21, series code
        /// 21, series code with strike price 21, option type 3 and contract month 8. The wrapper's
        /// CopyFrom relies on exactly these lengths.
        /// </summary>
        public CTickerPlantNMCEScripDetail()
        {
            m_btProductType = new byte[4];
            m_btProductCode = new byte[8];
            m_btSeriesName = new byte[31];
            m_btSymbol = new byte[21];
            m_btSeriesCode = new byte[21];
            m_btOptionType = new byte[3];
            m_btContractMonth = new byte[8];
            m_btSeriesCodeWithStrikePrice = new byte[21];
        }
	}

	/// <summary>
	/// Pairs a message header with one detail block; unlike the touchline, it does not derive from
	/// CGeneralMessage.
	/// </summary>
	public class CTickerPlantNMCEScripInfo
	{
		public CTickerPlantMsgHeader		m_objTickerPlantMsgHeader;
		public CTickerPlantNMCEScripDetail   m_objTickerPlantNMCEScripDetail;

        public  CTickerPlantNMCEScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantNMCEScripDetail = new CTickerPlantNMCEScripDetail();
        }

		/// <summary>
		/// Copies the header the same way as the touchline copy, then every detail field. The
		/// receiver keeps its own header and detail objects, so it never takes references from the
		/// source.
		/// </summary>
		public void CopyFrom(CTickerPlantNMCEScripInfo f_objTickerPlantNMCEScripInfo) 
		{
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNMCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType; 
			m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNMCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory; 
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNMCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNMCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNMCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp; 
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNMCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			// Same 12-byte version copy as the touchline; the rest of the header is copied field
			// by field above.
			Buffer.BlockCopy(f_objTickerPlantNMCEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12); 

			m_objTickerPlantNMCEScripDetail.m_nAssertId = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nAssertId;
			m_objTickerPlantNMCEScripDetail.m_nCeilingDepth = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nCeilingDepth;
			m_objTickerPlantNMCEScripDetail.m_nCreationTime = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nCreationTime;
			m_objTickerPlantNMCEScripDetail.m_nDecimalLocator = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nDecimalLocator;
			m_objTickerPlantNMCEScripDetail.m_nFarSeriesId = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nFarSeriesId;
			m_objTickerPlantNMCEScripDetail.m_nFTCode = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nFTCode;
			m_objTickerPlantNMCEScripDetail.m_nLastModifiedTime = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastModifiedTime;
			m_objTickerPlantNMCEScripDetail.m_nLastUpdateTime = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nLastUpdateTime;
			m_objTickerPlantNMCEScripDetail.m_nMarketLot = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nMarketLot;
			m_objTickerPlantNMCEScripDetail.m_nNearSeriesId = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nNearSeriesId;
			m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier;
			m_objTickerPlantNMCEScripDetail.m_nProductId = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nProductId;
			m_objTickerPlantNMCEScripDetail.m_nRecordNo = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nRecordNo;
			m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate;
			m_objTickerPlantNMCEScripDetail.m_nSeriesId = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesId;
			m_objTickerPlantNMCEScripDetail.m_nSeriesStartDate = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nSeriesStartDate;
			m_objTickerPlantNMCEScripDetail.m_nStrikePrice = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_nStrikePrice;
			// These lengths match the detail constructor; a source detail whose arrays are shorter
			// would make these copies throw.
			Buffer.BlockCopy(f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btContractMonth, 0, m_objTickerPlantNMCEScripDetail.m_btContractMonth, 0, 8);
			Buffer.BlockCopy(f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btOptionType, 0, m_objTickerPlantNMCEScripDetail.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductCode, 0, m_objTickerPlantNMCEScripDetail.m_btProductCode, 0, 8);
			Buffer.BlockCopy(f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btProductType, 0, m_objTickerPlantNMCEScripDetail.m_btProductType, 0, 4);
			Buffer.BlockCopy(f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCode, 0, m_objTickerPlantNMCEScripDetail.m_btSeriesCode, 0, 21);
			Buffer.BlockCopy(f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesCodeWithStrikePrice, 0, m_objTickerPlantNMCEScripDetail.m_btSeriesCodeWithStrikePrice, 0, 21);
			Buffer.BlockCopy(f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesName, 0, m_objTickerPlantNMCEScripDetail.m_btSeriesName, 0, 31);
			Buffer.BlockCopy(f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol, 0, m_objTickerPlantNMCEScripDetail.m_btSymbol, 0, 21);
			m_objTickerPlantNMCEScripDetail.m_btSeriesType = f_objTickerPlantNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSeriesType;
		}
	};
}
