/*
 * Represents one SOM touchline message as a CGeneralMessage. It holds a header, instrument
 * identifiers as fixed-length byte arrays, a market-by-price book with buy and sell sides, a
 * CCILRBINDSOMTradeOHLC object, and price, yield, quantity and count totals. All three overrides
 * return constants, so none of them depends on the header contents. The constructor allocates the
 * header, the book, the trade object and eight byte arrays. CopyFrom then fills them in place from
 * another instance, copying scalars, byte arrays and the five buy and five sell book entries.
 */
#region Using Directives

using System;

using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSOMTouchline.
	/// </summary>
	public class CTickerPlantCCILRBINDSOMTouchline : CGeneralMessage 
	{
		/// <summary>
		/// The array lengths here are the exact byte counts CopyFrom hands to Buffer.BlockCopy: 101
		/// for m_btISIN, 21 for the short description and 5 for the other six arrays. Shrinking any
		/// of them makes CopyFrom throw.
		/// </summary>
		public CTickerPlantCCILRBINDSOMTouchline()
		{
			m_objTickerPlantMsgHeader				= new CTickerPlantMsgHeader();
			m_objTickerPlantCCILRBINDOMMarketByPrice= new CTickerPlantCCILRBINDOMMarketByPrice();
			m_objTickerPlantCCILRBINDSOMTradeOHLC	= new CTickerPlantCCILRBINDSOMTradeOHLC();

			m_btISIN								= new byte[101];
			m_btInstrumentShortDescription			= new byte[21];
			m_btInstrument							= new byte[5];
			m_btSettlementIndicator					= new byte[5];
			m_btMarketType							= new byte[5];
			m_btBookIndicator						= new byte[5];
			m_btMarketWatchType						= new byte[5];
			m_btInstrumentIssueFlag					= new byte[5];
		}


		#region Data Members

		/// <summary>
		/// CopyFrom fills this header field by field, but none of the overrides read it.
		/// </summary>
		public CTickerPlantMsgHeader				m_objTickerPlantMsgHeader;

		public int								m_nFTCode;
		public byte[]							m_btISIN;
		public byte[]							m_btInstrumentShortDescription;
		public byte[]							m_btInstrument;
		public byte[]							m_btSettlementIndicator;
		public double							m_nPriceMultiplier;
		/// <summary>
		/// CopyFrom indexes this book's buy and sell entry arrays from 0 to 4 and copies its two
		/// 5-byte indicator arrays.
		/// </summary>
		public CTickerPlantCCILRBINDOMMarketByPrice m_objTickerPlantCCILRBINDOMMarketByPrice;
		/// <summary>
		/// The total buy and sell quantities are doubles, while the matching counts further down
		/// are ints.
		/// </summary>
		public double							m_nTotalBuyQuantity;
		public double							m_nTotalSellQuantity;
		
		public CTickerPlantCCILRBINDSOMTradeOHLC	m_objTickerPlantCCILRBINDSOMTradeOHLC;
		/// <summary>
		/// The last trade is held both as a price and as a yield rate, and each is copied
		/// separately.
		/// </summary>
		public double							m_nLastTradePrice;
		public double							m_nLastTradeYieldRate;
		public double							m_nLastTradeQuantity;
		public double							m_nTotalTradeQuantity;
		public int								m_nTotalTradedCount;
		public double							m_nTotalTradedValue;
		public double							m_nWeighttedAverageTradePrice;
		public double							m_nWeightAverageTradeYieldRate;
		public int								m_nLastTradedTimeStamp;
		public int								m_nTotalBuyCount;
		public int								m_nTotalSellCount;
		public byte[]							m_btMarketType;
		public byte[]							m_btBookIndicator;
		public byte[]							m_btMarketWatchType;
		public byte[]							m_btInstrumentIssueFlag;
		public int								m_nTradeSeqNumber;
		public double							m_nPreviousClosePrice;
		public double							m_nPreviousCloseYieldRate;

		public byte								m_btSymbolType;
		/// <summary>
		/// The maturity date is a long here, unlike the int maturity date in the CALLMONEY
		/// touchline.
		/// </summary>
		public long								m_nMaturityDate;
		public double							m_nDatedColumn1;
        public double							m_nDatedColumn2;
        public double							m_nDatedColumn3;
        public double							m_nDatedColumn4;
        public double							m_nDatedColumn5;
		#endregion

		/// <summary>
		/// Returns the constant 24, the same value as the CALLMONEY touchline. The header's
		/// m_nSegmentId is not read.
		/// </summary>
		public override int GetSegmentId()
		{
			return 24;
		}

		/// <summary>
		/// Returns 1 regardless of the header's m_nInstrumentType, unlike the CALLMONEY touchline,
		/// which reads the value from its header.
		/// </summary>
		public override int GetInstrumentType()
		{
			return 1;
		}

		/// <summary>
		/// Returns the constant 2, which differs from the CALLMONEY touchline's 6 under the same
		/// segment value 24.
		/// </summary>
		public override int GetMsgCode()
		{
			return 2;
		}

		/// <summary>
		/// Assigns scalars from the argument and copies its byte arrays and book entries into this
		/// instance's existing arrays and objects rather than taking the source's references. A
		/// null argument throws NullReferenceException on the first read, before anything is
		/// written. A short array makes Buffer.BlockCopy throw ArgumentException part way through,
		/// leaving the earlier fields already overwritten.
		/// </summary>
		public void CopyFrom(CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
		{
			m_objTickerPlantMsgHeader.m_nSegmentId		= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
			m_objTickerPlantMsgHeader.m_nInstrumentType	= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory	= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode		= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength		= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp	= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			// Copies 12 version bytes, as in the CALLMONEY touchline. Both headers' m_btMsgVersion
			// arrays need at least 12 bytes.
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			m_btSymbolType								= f_objTickerPlantCCILRBINDSOMTouchline.m_btSymbolType;

			// The four trade prices are written into this instance's own CCILRBINDSOMTradeOHLC
			// object rather than sharing the source's object.
			m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nOpenTradePrice		= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nOpenTradePrice;
			m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nCloseTradePrice	= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nCloseTradePrice;
			m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nLowTradePrice		= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nLowTradePrice;
			m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nHighTradePrice		= f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nHighTradePrice;

			m_nLastTradeQuantity						= f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeQuantity;
			m_nTotalTradeQuantity						= f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradeQuantity; 
			m_nTradeSeqNumber							= f_objTickerPlantCCILRBINDSOMTouchline.m_nTradeSeqNumber;
			m_nTotalTradedCount							= f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradedCount;
			m_nTotalTradedValue							= f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalTradedValue;
			m_nWeightAverageTradeYieldRate				= f_objTickerPlantCCILRBINDSOMTouchline.m_nWeightAverageTradeYieldRate;
			m_nWeighttedAverageTradePrice				= f_objTickerPlantCCILRBINDSOMTouchline.m_nWeighttedAverageTradePrice;
			m_nMaturityDate								= f_objTickerPlantCCILRBINDSOMTouchline.m_nMaturityDate;
			m_nLastTradeYieldRate						= f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradeYieldRate;
			m_nLastTradePrice							= f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradePrice;
			m_nLastTradedTimeStamp						= f_objTickerPlantCCILRBINDSOMTouchline.m_nLastTradedTimeStamp;
			m_nFTCode									= f_objTickerPlantCCILRBINDSOMTouchline.m_nFTCode;
			m_nPreviousClosePrice						= f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousClosePrice;
			m_nPreviousCloseYieldRate					= f_objTickerPlantCCILRBINDSOMTouchline.m_nPreviousCloseYieldRate;
			m_nPriceMultiplier							= f_objTickerPlantCCILRBINDSOMTouchline.m_nPriceMultiplier;
			m_nTotalBuyCount							= f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalBuyCount;
			m_nTotalBuyQuantity							= f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalBuyQuantity;
			m_nTotalSellCount							= f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalSellCount;
			m_nTotalSellQuantity						= f_objTickerPlantCCILRBINDSOMTouchline.m_nTotalSellQuantity;
			
			// Copies 5 bytes each from m_btBuySellIndicator and m_btMBPType, so both instances'
			// book arrays need at least 5 bytes.
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btBuySellIndicator,	0,  m_objTickerPlantCCILRBINDOMMarketByPrice.m_btBuySellIndicator, 0, 5);
			m_objTickerPlantCCILRBINDOMMarketByPrice.m_nPriceSeqNumber	=	f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_nPriceSeqNumber;
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btMBPType,			0,  m_objTickerPlantCCILRBINDOMMarketByPrice.m_btMBPType, 0, 5);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_btBookIndicator,				0,	m_btBookIndicator, 0, 5);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrument,					0,  m_btInstrument, 0, 5);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentIssueFlag,		0,  m_btInstrumentIssueFlag, 0, 5);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_btInstrumentShortDescription, 0,	m_btInstrumentShortDescription, 0, 21);
			// This is the widest copy, 101 bytes, and it matches the constructor's allocation for
			// m_btISIN.
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_btISIN,						0,	m_btISIN, 0, 101);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketType,					0,	m_btMarketType, 0, 5);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_btMarketWatchType,			0,	m_btMarketWatchType, 0, 5);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSOMTouchline.m_btSettlementIndicator,		0,	m_btSettlementIndicator, 0, 5);		


			m_btSymbolType = f_objTickerPlantCCILRBINDSOMTouchline.m_btSymbolType;

			// For each of the five buy entries, copies count, price, quantity and yield rate. Both
			// books need at least five non-null buy entries, or the loop throws.
			for( int i = 0; i < 5; i++ )
			{
				m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyCount		=		f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyCount;
				m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyPrice		=		f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyPrice;
				m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyQuantity	=		f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyQuantity;
				m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyYieldRate	=		f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[i].m_nBuyYieldRate;
			}

			// The sell side mirrors the buy loop and has the same requirement of five non-null
			// entries in both books.
			for( int i = 0; i < 5; i++ )
			{
				m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellCount		=		f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellCount;
				m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellPrice		=		f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellPrice;
				m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellQuantity	=		f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellQuantity;
				m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellYieldRate	=		f_objTickerPlantCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[i].m_nSellYieldRate;
			}
		}
	}
}
