/*
 * Holds one DCE touchline snapshot in memory. CTickerPlantDCETouchline gathers a message header,
 * the contract's identity in fixed-size byte arrays, current quotes and trade figures, an embedded
 * CTickerPlantDCEOHLC for the day's open, high, low and close, and previous, weekly, monthly,
 * 52-week and lifetime statistics. As a CGeneralMessage it reports a constant segment id and
 * message code, while the instrument type is read from its header. CopyFrom writes into the nested
 * objects and arrays that the constructor allocates, so a target must be constructed before it is
 * filled by copying.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_DCE
{
	#region COHLCDetails class declaration
	/// <summary>
	/// Plain holder of four int rates with no logic. The touchline embeds one instance, and
	/// CopyFrom copies its four fields one by one instead of sharing the object.
	/// </summary>
	public class CTickerPlantDCEOHLC
	{
		/// <summary>
		/// Opening Rate for the day
		/// </summary>
		public int m_nOpenRate;

		/// <summary>
		/// Today's highest rate
		/// </summary>
		public int m_nHighRate;

		/// <summary>
		/// Today's lowest rate
		/// </summary>
		public int m_nLowRate;

		/// <summary>
		/// Closing Rate for the day.
		/// </summary>
		public int m_nCloseRate;
		/// <summary>
		/// Leaves every rate at zero, so an OHLC that has not been filled reads 0 for all four
		/// values.
		/// </summary>
		public CTickerPlantDCEOHLC()
		{ 	
		}
	}
	#endregion

	#region CTickerPlantDCETouchline class declaration
	/// <summary>
	///	Terminology used:
	/// ScripCode - Token number allocated to the script
	/// BookType  - The BitsMsg transmission order type i.e. MarketOrder / BestLimit / Regular.
	/// LimitPriceForMarketOrder - Limit Price allocated to Market order when it fails to execute.
	/// </summary>
	public class CTickerPlantDCETouchline: CGeneralMessage
	{

		/// <summary>
		/// Allocated by the constructor. GetInstrumentType reads m_nInstrumentType from it, so
		/// replacing this public field changes that override's result, and setting it to null makes
		/// the override throw.
		/// </summary>
		public CTickerPlantMsgHeader	m_objTickerPlantMsgHeader;

		public int				m_nFTCode;
	
		/// <summary>
		///  Contract Description including Instrument Name,Symbol, Expiry Date, OptionType
		///  and Strike Price and Other Details
		/// </summary>
		public byte[]			m_btSymbol;
		/// <summary>
		/// Both symbol and exchange symbol are 21-byte buffers, and CopyFrom copies exactly 21
		/// bytes of each. Any array assigned to them must hold at least 21 bytes, or
		/// Buffer.BlockCopy throws.
		/// </summary>
		public byte[]			m_btExchangeSymbol;
		/// <summary>
		/// Three bytes long, which matches the 3-byte copy in CopyFrom.
		/// </summary>
		public byte[]			m_btOptionType;
		/// <summary>
		/// This field is Reserved Field This field has no use as such


		/// </summary>
		public short			m_nPriceMultiplier;
		/// <summary>
		/// This field has no use. this field is left as reserved field.		
		/// </summary>
		public short			m_nStrikePriceMultiplier;
		/// <summary>
		/// Expiry of the contract in the DDMMYYYY format
		/// </summary>
		public int				m_nContractExpiry;
		
		/// <summary>
		/// Strike Price of the Contract.This field is a reserved field.
		/// </summary>
		public int				m_nStrikePrice;
		/// <summary>
		/// Best 5 Bid Volumes	
		/// </summary>
		public int				m_nBidVolume;
		/// <summary>
		/// Best 5 Bid Rates
		/// </summary>
		public int				m_nBidRate;
		/// <summary>
		/// Best 5 Ask Volumes
		/// </summary>
		public int				m_nAskVolume;
		/// <summary>
		/// Best 5 Asking Prices
		/// </summary>
		public int				m_nAskRate;
		/// <summary>
		/// % Net Change in the price.
		/// </summary>
		public int				m_nPercentNetChange;

		public int				m_nVWAP; //Actual Trade Price

		public int				m_nNetChange;
		public int				m_nLastTradedRate;
		public int				m_nLastTradedVolume;
		public int				m_nLastTradedTime;

		public int				m_nTotalVolumeTraded;
		
		public int				m_nLimitHighPrice;

		public int				m_nLimitLowPrice;

		public int				m_nOpenInterest;

		public int				m_nPreviousCloseRate; //for Touchline

		//************* 4.1 Packet Fields Starts ************ //
		public int				m_nSettlementPrice;
		public int				m_nSettlementDate;
		public double		m_nValue;
		/// <summary>
		/// CopyFrom never replaces this object; it overwrites the four rates in place.
		/// </summary>
		public CTickerPlantDCEOHLC	m_objTickerPlantDCEOHLC;

		public short				m_nSessionIndicator;


		//************* 4.1 Packet Fields Ends ************ //

		
	//300405 Changes start

		//New Fields Added for FAO Begins
		
		public int				m_nPrevATP;
		public int				m_nPrevWAP;
		public int				m_nPrevSettlementPrice;
		public int				m_nPrevLTP;
		public int				m_nPrevNoOfTrades;
		public int				m_nPrevTotalVolumeTraded;
		public double				m_nPrevTotalTradeValue;
		public int				m_nWeekTotalTradedQty;
		public double				m_nWeekTotalTradeValue;

		public int				m_nPrevOpenInterest;
		public int				m_nPreviousOpenRate;
		public int				m_nPreviousHighRate;
		public int				m_nPreviousLowRate;
		public int				m_nPrevClosePrice;
		public int				m_nWeekClosePrice;
		public int				m_nWeekHighPrice;
		public int				m_nWeekLowPrice;
		public int				m_nMonthHighPrice;
		public int				m_nMonthLowPrice;

		public int				m_nWeek52HighPrice;
		public int				m_nWeek52LowPrice;
		public int				m_nLifeTimeHighPrice;
		public int				m_nLifeTimeLowPrice;


		//New Fields Added for FAO Ends

	//300405 Changes end

		public byte[]				m_btDescription;
		public int				m_nContractType;               //ContractType Code 


		public byte[]	m_btTradingUnit;
		public byte[]	m_btPriceQuote;
		public byte[]	m_btTickSize;
		public short	m_nTPPrecision;


		public override int GetSegmentId()
		{
			// Returns the same constant whatever the header's m_nSegmentId holds. CopyFrom copies
			// the header value, but this override does not consult it.
			return 57;		
			
		}

		/// <summary>
		/// Unlike the segment id and message code, this value comes from the header and follows
		/// whatever was last written there, including a write by CopyFrom.
		/// </summary>
		public override int GetInstrumentType()
		{
			return m_objTickerPlantMsgHeader.m_nInstrumentType;		
		}

		public override int GetMsgCode()
		{
			// Constant for every touchline, independent of the header's m_nMsgCode.
			return 1;
		}

		/// <summary>
		/// The array sizes set here (21, 3, 101 and 11) are the lengths that CopyFrom's fixed byte
		/// counts rely on. The header's m_btMsgVersion is not allocated here.
		/// </summary>
		public CTickerPlantDCETouchline()
		{
			m_objTickerPlantDCEOHLC = new CTickerPlantDCEOHLC();
			m_objTickerPlantMsgHeader	= new CTickerPlantMsgHeader();		
			m_btSymbol = new byte[21];
			m_btExchangeSymbol = new byte[21];
			m_btOptionType = new byte[3];
			m_btDescription = new byte[101];
			m_btTradingUnit = new byte[21];
			m_btPriceQuote = new byte[11];
			m_btTickSize = new byte[11];
		}
		/// <summary>
		/// Copies another touchline's values into this instance's existing header, arrays and OHLC
		/// object, and nothing is reallocated, so the two instances stay independent afterwards.
		/// Because the byte counts are fixed, each source and target array must be at least as long
		/// as its count, or Buffer.BlockCopy throws ArgumentException. A null argument throws
		/// NullReferenceException at the first assignment.
		/// </summary>
		public void CopyFrom(CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
		{
			// Header fields are copied one at a time into this instance's own header instead of
			// assigning the reference, so later edits to the source header do not show up here.
			m_objTickerPlantMsgHeader.m_nInstrumentType		= f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory		= f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode			= f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength			= f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp		= f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId			= f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
			// Copies 12 bytes of the version, so both headers' m_btMsgVersion arrays must hold at
			// least 12 bytes.
			System.Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			m_nFTCode										= f_objTickerPlantDCETouchline.m_nFTCode;
			// Copies 21 bytes for the symbol and for the exchange symbol, equal to the lengths the
			// constructor allocates. If a source array is longer, its bytes past the 21st are not
			// copied.
			System.Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
			System.Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
			System.Buffer.BlockCopy(f_objTickerPlantDCETouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
			m_nPriceMultiplier								= f_objTickerPlantDCETouchline.m_nPriceMultiplier;
			m_nStrikePriceMultiplier						= f_objTickerPlantDCETouchline.m_nStrikePriceMultiplier;
			m_nContractExpiry								= f_objTickerPlantDCETouchline.m_nContractExpiry;
			m_nStrikePrice									= f_objTickerPlantDCETouchline.m_nStrikePrice;
			m_nBidVolume									= f_objTickerPlantDCETouchline.m_nBidVolume;
			m_nBidRate										= f_objTickerPlantDCETouchline.m_nBidRate;
			m_nAskVolume									= f_objTickerPlantDCETouchline.m_nAskVolume;
			m_nAskRate										= f_objTickerPlantDCETouchline.m_nAskRate;
			m_nPercentNetChange								= f_objTickerPlantDCETouchline.m_nPercentNetChange;
			m_nVWAP											= f_objTickerPlantDCETouchline.m_nVWAP;
			m_nNetChange									= f_objTickerPlantDCETouchline.m_nNetChange;
			m_nLastTradedRate								= f_objTickerPlantDCETouchline.m_nLastTradedRate;
			m_nLastTradedVolume								= f_objTickerPlantDCETouchline.m_nLastTradedVolume;
			m_nLastTradedTime								= f_objTickerPlantDCETouchline.m_nLastTradedTime;
			m_nTotalVolumeTraded							= f_objTickerPlantDCETouchline.m_nTotalVolumeTraded;
			m_nLimitHighPrice								= f_objTickerPlantDCETouchline.m_nLimitHighPrice;
			m_nLimitLowPrice								= f_objTickerPlantDCETouchline.m_nLimitLowPrice;
			m_nOpenInterest									= f_objTickerPlantDCETouchline.m_nOpenInterest;
			m_nPreviousCloseRate							= f_objTickerPlantDCETouchline.m_nPreviousCloseRate;
			m_nSettlementPrice								= f_objTickerPlantDCETouchline.m_nSettlementPrice;
			m_nSettlementDate								= f_objTickerPlantDCETouchline.m_nSettlementDate;
			// The traded value is a double and is copied directly, like the other scalar fields.
			m_nValue										= f_objTickerPlantDCETouchline.m_nValue;
			// The OHLC values are copied field by field into this instance's own
			// CTickerPlantDCEOHLC, which keeps the two objects separate.
			m_objTickerPlantDCEOHLC.m_nOpenRate					= f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nOpenRate;
			m_objTickerPlantDCEOHLC.m_nHighRate					= f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nHighRate;
			m_objTickerPlantDCEOHLC.m_nLowRate					= f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nLowRate;
			m_objTickerPlantDCEOHLC.m_nCloseRate					= f_objTickerPlantDCETouchline.m_objTickerPlantDCEOHLC.m_nCloseRate;
			// The session indicator is copied here between the 4.1 packet fields and the
			// previous-day statistics. It comes after the OHLC block because CopyFrom follows the
			// field declaration order.
			m_nSessionIndicator								= f_objTickerPlantDCETouchline.m_nSessionIndicator;
			m_nPrevATP										= f_objTickerPlantDCETouchline.m_nPrevATP;
			m_nPrevWAP										= f_objTickerPlantDCETouchline.m_nPrevWAP;
			m_nPrevSettlementPrice							= f_objTickerPlantDCETouchline.m_nPrevSettlementPrice;
			m_nPrevLTP										= f_objTickerPlantDCETouchline.m_nPrevLTP;
			m_nPrevNoOfTrades								= f_objTickerPlantDCETouchline.m_nPrevNoOfTrades;
			m_nPrevTotalVolumeTraded						= f_objTickerPlantDCETouchline.m_nPrevTotalVolumeTraded;
			m_nPrevTotalTradeValue							= f_objTickerPlantDCETouchline.m_nPrevTotalTradeValue;
			m_nWeekTotalTradedQty							= f_objTickerPlantDCETouchline.m_nWeekTotalTradedQty;
			m_nWeekTotalTradeValue							= f_objTickerPlantDCETouchline.m_nWeekTotalTradeValue;
			m_nPrevOpenInterest								= f_objTickerPlantDCETouchline.m_nPrevOpenInterest;
			m_nPreviousOpenRate								= f_objTickerPlantDCETouchline.m_nPreviousOpenRate;
			m_nPreviousHighRate								= f_objTickerPlantDCETouchline.m_nPreviousHighRate;
			m_nPreviousLowRate								= f_objTickerPlantDCETouchline.m_nPreviousLowRate;
			m_nPrevClosePrice								= f_objTickerPlantDCETouchline.m_nPrevClosePrice;
			m_nWeekClosePrice								= f_objTickerPlantDCETouchline.m_nWeekClosePrice;
			m_nWeekHighPrice								= f_objTickerPlantDCETouchline.m_nWeekHighPrice;
			m_nWeekLowPrice									= f_objTickerPlantDCETouchline.m_nWeekLowPrice;
			m_nMonthHighPrice								= f_objTickerPlantDCETouchline.m_nMonthHighPrice;
			m_nMonthLowPrice								= f_objTickerPlantDCETouchline.m_nMonthLowPrice;
			m_nWeek52HighPrice								= f_objTickerPlantDCETouchline.m_nWeek52HighPrice;
			m_nWeek52LowPrice								= f_objTickerPlantDCETouchline.m_nWeek52LowPrice;
			m_nLifeTimeHighPrice							= f_objTickerPlantDCETouchline.m_nLifeTimeHighPrice;
			// The copy ends here. Description, contract type, trading unit, price quote, tick size
			// and precision are never assigned by CopyFrom and keep whatever values this instance
			// already had.
			m_nLifeTimeLowPrice								= f_objTickerPlantDCETouchline.m_nLifeTimeLowPrice;
		}
	#endregion
	}
}
