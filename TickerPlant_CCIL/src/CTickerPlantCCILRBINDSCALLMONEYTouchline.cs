/*
 * Represents one CALLMONEY touchline message as a CGeneralMessage. Public fields carry the header,
 * instrument details, the market-by-rate book, trade totals and trade rates. Two overrides return
 * fixed segment and message codes, while the instrument type is read from the header. The
 * constructor builds every nested object and byte array, and CopyFrom then overwrites them in
 * place from another instance instead of taking the source's references.
 */
#region Using Directives

using System;

using TickerPlant_Common;

#endregion

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Summary description for CTickerPlantCCILRBINDSCALLMONEYTouchline.
	/// </summary>
	public class CTickerPlantCCILRBINDSCALLMONEYTouchline:CGeneralMessage 
	{
		/// <summary>
		/// Allocates every nested object and byte array that CopyFrom writes into. The array
		/// lengths here (6, 21, 5, 5) match the byte counts CopyFrom passes to Buffer.BlockCopy, so
		/// a shorter replacement array makes the copy throw.
		/// </summary>
		public CTickerPlantCCILRBINDSCALLMONEYTouchline()
		{
			m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate	= new CTickerPlantCCILRBINDSCALLMONEYMarketByRate();
			m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC	= new CTickerPlantCCILRBINDSCALLMONEYTradeOHLC();
			m_objTickerPlantMsgHeader						= new CTickerPlantMsgHeader();
			m_btDealIndicator								= new byte[6];
			m_btInstrumentIdentity							= new byte[21];
			m_btInstrumentIndicator							= new byte[5];
			m_btSettlementIndicator							= new byte[5];
		}

		#region Data Members

		/// <summary>
		/// GetInstrumentType returns this header's m_nInstrumentType, so the header must be filled
		/// before that call means anything.
		/// </summary>
		public	CTickerPlantMsgHeader			m_objTickerPlantMsgHeader;
		public	int															m_nFTCode;
		public	int															m_nContractSeqNumber;
		public	byte[]														m_btInstrumentIdentity;
		public  byte[]														m_btInstrumentIndicator;
		public	byte[]														m_btSettlementIndicator;
		public	double														m_nPriceMultiplier;
		public	int															m_nSettlementDate;
		public	int															m_nMaturityDate;
		/// <summary>
		/// The best-five book, whose five preallocated entries CopyFrom copies one entry at a time.
		/// </summary>
		public	CTickerPlantCCILRBINDSCALLMONEYMarketByRate m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate;
		public	double														m_nTotalLendQuantity;
		public	double														m_nTotalBorrowQuantity;
		public	double														m_nLastTradedRate;
		public	double														m_nLastTradedQuantity;
		public	double														m_nTotalTradeQuantity;
		/// <summary>
		/// The trade count is held as a double here, unlike the int counts in the SOM touchline.
		/// </summary>
		public	double														m_nTotalTradeCount;
		public	double														m_nWeightAverageTradeRate;
		public	CTickerPlantCCILRBINDSCALLMONEYTradeOHLC	m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC;
		public	int															m_nLastTradeTimeStamp;
		public	double														m_nPreviousCloseRate;
		public	int															m_nDealSeqNumber;
		public	byte[]														m_btDealIndicator;
		#endregion

		/// <summary>
		/// Returns the constant 24. The header's m_nSegmentId is not consulted, so the two values
		/// are independent.
		/// </summary>
		public override int GetSegmentId()
		{
			return 24;
		}

		/// <summary>
		/// Unlike the other two overrides, this one reads the header, so it returns whatever value
		/// was last written to m_nInstrumentType, for example by CopyFrom.
		/// </summary>
		public override int GetInstrumentType()
		{
			return m_objTickerPlantMsgHeader.m_nInstrumentType;
		}

		/// <summary>
		/// Returns the constant 6. The header's m_nMsgCode is not read.
		/// </summary>
		public override int GetMsgCode()
		{
			return 6;
		}

		/// <summary>
		/// Copies every field of this class from the argument. Scalars are assigned, and byte
		/// arrays and book and rate entries are written into this instance's existing targets, so
		/// it keeps its own arrays and objects. A null argument throws NullReferenceException at
		/// the first read, before anything is written. If a Buffer.BlockCopy throws because an
		/// array is shorter than its count, the fields assigned earlier remain overwritten.
		/// </summary>
		public void CopyFrom(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
		{
			m_objTickerPlantMsgHeader.m_nSegmentId		= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
			m_objTickerPlantMsgHeader.m_nInstrumentType	= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory	= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode		= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength		= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp	= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			// Copies 12 version bytes. Both headers' m_btMsgVersion arrays must hold at least 12
			// bytes, or Buffer.BlockCopy throws ArgumentException.
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			
			// Only the book's indicator bytes and serial number are copied here. Its five entries
			// are copied in the loop at the end.
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_btBorrowLendIndicator,  0, m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_btBorrowLendIndicator, 0, 5);
			m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_nRateSerialNumber								= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_nRateSerialNumber;
			// The four trade rates go into this instance's own CCILRBINDSCALLMONEYTradeOHLC object
			// field by field.
			m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate									= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate;
			m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nHighTradeRate									= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nHighTradeRate;
			m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nLowTradeRate									= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nLowTradeRate;
			m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nOpenTradeRate									= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nOpenTradeRate;
			m_nContractSeqNumber															= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nContractSeqNumber;
			m_nDealSeqNumber																= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nDealSeqNumber;
			m_nFTCode																		= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nFTCode;
			m_nLastTradedQuantity															= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradedQuantity;
			m_nLastTradedRate																= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradedRate;
			m_nLastTradeTimeStamp															= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradeTimeStamp;
			m_nMaturityDate																	= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nMaturityDate; 
			m_nPreviousCloseRate															= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nPreviousCloseRate;
			m_nPriceMultiplier																= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nPriceMultiplier;
			m_nSettlementDate																= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nSettlementDate;
			m_nTotalBorrowQuantity															= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity;
			m_nTotalLendQuantity															= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity;
			m_nTotalTradeCount																= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeCount;
			m_nTotalTradeQuantity															= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeQuantity;
			m_nWeightAverageTradeRate														= f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nWeightAverageTradeRate;
			
			// Each count equals the length the constructor gives the target array, for example 21
			// for m_btInstrumentIdentity, so the source arrays must be at least that long.
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btDealIndicator,				0,	m_btDealIndicator, 0, 6);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity,			0,  m_btInstrumentIdentity, 0, 21);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator,			0,	m_btInstrumentIndicator, 0, 5);
			Buffer.BlockCopy( f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator,			0,	m_btSettlementIndicator, 0, 5);

			// Walks the fixed five entries and copies the four doubles of each. Both books need
			// five non-null entries, which the MarketByRate constructor provides.
			for( int i = 0; i < 5; i++ )
			{
				m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestBorrowQuantity	=	
					f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestBorrowQuantity;
				m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestBorrowRate		=	
					f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestBorrowRate;
				m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestLendQuantity	=	
					f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestLendQuantity;
				m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestLendRate		=	
					f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestLendRate;
			}
		}

	}
}
