/*
 * Defines the records the NCDEX ticker plant passes around: per-contract touchline snapshots,
 * extra previous-period statistics, open interest updates, market open and close notices, and
 * broadcast text. The touchline, additional-info and open interest classes derive from
 * CGeneralMessage. Each reports the FAO segment and a message code fixed by its class, and takes
 * its instrument type from its embedded header. Each of these three also has a CopyFrom that
 * overwrites this object field by field from another instance, copying byte arrays with
 * Buffer.BlockCopy at the sizes its constructor allocates. The touchline and additional-info
 * CopyFrom also merge their running indicator sums in both directions, so the argument can change
 * too.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
	/// <summary>
	/// Open, high, low and close prices as plain integers. A touchline embeds one of these, and its
	/// CopyFrom copies the four fields one by one rather than replacing the object.
	/// </summary>
	public class CTickerPlantNCDEXOHLC     
	{        
		public	int m_nOpeningPrice;
		public	int m_nHighPrice;
		public  int m_nLowPrice;
		public	int m_nClosingPrice;
	};

	/// <summary>
	/// Market open notice: a header plus one market type byte. It does not derive from
	/// CGeneralMessage, so it has no segment, instrument type or message code accessors.
	/// </summary>
	public class CTickerPlantNCDEXMarketOpen
	{
		public CTickerPlantMsgHeader	m_objTickerPlantMsgHeader;
		public byte						m_btMarketType;
		public CTickerPlantNCDEXMarketOpen()
		{
			// The header is created in the constructor, so callers can set its fields right away;
			// without it, the first field access would throw NullReferenceException.
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
		}
	};

	/// <summary>
	/// Has the same shape as the market open notice; only the class tells the two apart.
	/// </summary>
	public class CTickerPlantNCDEXMarketClose
	{
		public CTickerPlantMsgHeader	m_objTickerPlantMsgHeader;
		public byte						m_btMarketType;
		public CTickerPlantNCDEXMarketClose()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
		}
	};


	/// <summary>
	/// Best bid and offer, each as a price and a quantity. A touchline embeds one, and CopyFrom
	/// copies it field by field.
	/// </summary>
	public class CTickerPlantNCDEXBestBuySell
	{
		public int	m_nBestBuyOrderPrice;
		public int	m_nBestBuyOrderQty;
		public int	m_nBestSellOrderPrice;
		public int	m_nBestSellOrderQty;
	};
	
	/// <summary>
	/// Per-contract touchline snapshot. It combines live prices, the best bid and offer, contract
	/// specification data, previous-day history and running sums kept for indicator modules, all in
	/// one object.
	/// </summary>
	public class CTickerPlantNCDEXFAOTouchline: CGeneralMessage
	{
		public  CTickerPlantMsgHeader		m_objTickerPlantMsgHeader	;		
		public	CTickerPlantNCDEXBestBuySell m_objTickerPlantNCDEXBestBuySell;
		public  CTickerPlantNCDEXOHLC		m_objTickerPlantNCDEXOHLC;
		public	int				m_nPreviousClosingPrice;
		public	int				m_nFTCode;
		public	int				m_nExpiryDate;
		public	int				m_nStrikePrice;
		public	int				m_nLastTradedPrice;
		public	int				m_nTotalTradedQty;
		/// <summary>
		/// The byte-array fields are fixed-length buffers sized by the constructor. CopyFrom copies
		/// exactly those lengths, so resizing one means changing both places.
		/// </summary>
		public	byte[]			m_btInstrument;
		public	byte[]			m_btSymbol;
		public  byte[]			m_btOptionType;
		/// <summary>
		/// Market type is one byte, as in the market open and close notices.
		/// </summary>
		public  byte			m_btMarketType;
		public  byte			m_btCommodityStatus;

		/// <summary>
		/// Price and quantity units each take 21 bytes, the same in this class and in the
		/// additional-info class.
		/// </summary>
		public  byte[]			m_btPriceUnit;
		public	byte[]			m_btQtyUnit;
		public int				m_nInstrumentIdentifier;
		//Identifier of instrument that is underlying. Valid only if InstrumentIdentifier contains an instrument that is derivative
		//NCDEX is not passing this information as of 17th May 2007
		public int				m_nIdentifierOfUnderlying;		
		//NCDEX is not passing this data as of 17th May 2007
		public int				m_nWeeek52HighPrice;		
		//Whenever weekly lowest price of this commodity is changed spec file is generated with change info.
		//NCDEX is not passing this information as of 17th May 2007
		public int				m_nWeeek52LowPrice;             
		//NCDEX is not passing this information as of 17th May 2007
		public int				m_nPreviousOI;
		//Historical high of the commodity in the previous day
		public int				m_nPrevHigh;	
		//Historical low of the commodity in the previous day
		public int				m_nPrevLow;
		//Historical open of the commodity in the previous day
		public int				m_nPrevOpen;
		//Lifetime value of the commodity - Indicative as of 17th May 2007
		public double				m_nPrevValue;
		//Lifetime Volume of the commodity - Indicative as of 17th May 2007
		public double				m_nPrevVolume;		
		//NCDEX is passing this as zero as of 17th May 2007
		public int				m_nIssueStartDate;	
		//NCDEX is passing this as zero as of 17th May 2007
		public int				m_nIssueMaturityDate;
		//Minimum lot - value of min quantity allowed for trade 
		public	int				m_nMarketLot;	
		//This will be copied from either InstrumentDelUnit from spec file or from ContactMultiplier from contracts file
		public	byte[]				m_btDeliveryUnit;	
		//Initially copied from spec . If this file provides the data then this field is overwritten
		public	int				m_nMinimumLotQuantity;	
		//Minimum tick
		public	int				m_nTickSize;	
		//NCDEX is not passing this information as of 17th May 2007
		public	int				m_nExcerciseStartDate;	
		//NCDEX is not passing this information as of 17th May 2007
		public	int				m_nExcerciseEndDate;	
		//Contracts.dat file provides this information coded with ContractFirstDeliveryDate 
		public	int				m_nFirstDeliveryDate;	
		//Contracts.dat file provides this information coded with ContractLastDeliveryDate 
		public	int				m_nLastDeliveryDate;	
		//This data is required to map one delivery center to other depending on the replacement of a particular spot price during trading. NCDEX did not provide this file as of 17th May 2007
		public	int				m_nAssetToken;	
		//Delivery center id
		public	int				m_nToken;
		/// <summary>
		/// The 101-byte description buffer. CopyFrom fills only its first 11 bytes, taken from the
		/// source's symbol; the remaining bytes keep this object's earlier contents.
		/// </summary>
		public  byte[]				m_btFTDescription;
		//Average trade price for the previous day
		public int				m_nPrevATP;
		//Published in CTickerPlantNCDEXOpenInterest 
		public	int				m_nPreviousToPreviousDayOI;	
		//Published in EXDToken when this file is used 
		public	int				m_nPreviousToPreviousDayClose;
		//This will be updated by database when Open Interest Data is available
		public	int				m_nChangeInOI; 
		//This will be initialized to zero at the beginning of the day and can be updated later
		public	int				m_nNetChangeInOI;		
		//Cumulative sum of Open Interests of all expiries - Sent from OI . Other wise INTEGER1
		public	long				m_nCumOIForAllExp; 
		//Cumulative sum of Volumes of all expiries - Although this information is sent from Touchline, 
		//EXD token provides this info
		public	long				m_nCumVolForAllExp;
		//Category of a contract to help classify the type of contract.If NCDEX changes categories without spec info, 
		//we have to add this data seperately	
		public	int				m_nContractType;
	
		//Variables added for optimization
		//Used for calculations in Volume module
		public	long				m_nSumOf19Days;
		//Used for calculations in ATP module
		public	long				m_nSumOf49Days;
		//Used for calculations in MAVP module
		public	long				m_nSumOf99Days; 
		//Used for calculations in todays trade initiation module
		public	long				m_nSumOf199Days;    
		//Used for calculation in RSI module
		public	long				m_nPrevAverageGain; 
		//Used for calculation in RSI module
		public	long				m_nPrevAverageLoss; 
		//Used for calculation in RSI module
		public	int				m_nRSI13Sum;

		/// <summary>
		/// Allocates every array and nested object, so the BlockCopy calls and nested field
		/// assignments in CopyFrom always have targets. Numeric fields start at zero, which the
		/// CopyFrom merge treats as having no value yet.
		/// </summary>
		public CTickerPlantNCDEXFAOTouchline()
		{	
			// The instrument buffer is 7 bytes, option type 3 and symbol 11. These are the same
			// lengths CopyFrom passes to Buffer.BlockCopy.
			m_btInstrument	= new byte[7]; ;
			m_btOptionType = new byte[3]; 
			m_btSymbol	= new byte[11]; 
			m_btPriceUnit	= new byte[21]; 
			m_btQtyUnit	= new byte[21]; 
			m_btDeliveryUnit	= new byte[11]; 
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantNCDEXBestBuySell = new CTickerPlantNCDEXBestBuySell();
			m_objTickerPlantNCDEXOHLC = new CTickerPlantNCDEXOHLC();
			m_btFTDescription		= new byte[101]; 
		}
		/// <summary>
		/// Always reports the FAO segment, whatever value the header's m_nSegmentId holds.
		/// </summary>
		public	override int GetSegmentId()
		{
			return (int) TICKERPLANT_DATA_SEGMENT.SEGMENT_FAO;
		}
		/// <summary>
		/// Instrument type is read from the header, so unlike the segment and message code it can
		/// differ between instances.
		/// </summary>
		public	override int GetInstrumentType()
		{
			return	m_objTickerPlantMsgHeader.m_nInstrumentType ;
		}
		/// <summary>
		/// The message code is fixed by the class and is not read from the header's m_nMsgCode.
		/// </summary>
		public	override int GetMsgCode()
		{
			return (int) FAO_MSG_CODE.MSG_TOUCHLINE;
		}
		/// <summary>
		/// Overwrites this touchline from another one without replacing any nested object or array.
		/// The header, best buy/sell and OHLC objects keep their identity, and only their contents
		/// change. The optimization sums at the end are merged, not copied, and may be written back
		/// into the argument.
		/// </summary>
		public void CopyFrom( CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline )
		{
			// Header fields are assigned one at a time because the header object is kept.
			// Assigning the reference instead would make both touchlines share one header.
			this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType ;
			this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory ;
			this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode ;
			this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength ;
			this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp ;
			this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId ;
			// Copies 12 bytes of message version. Buffer.BlockCopy throws if either array is
			// shorter. This call is not inside the try, so such a failure stops CopyFrom with all
			// later fields still unchanged.
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12 ) ;
			// Best bid and offer values are copied into this object's own instance.
			this.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderPrice = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderPrice ;
			this.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderQty = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderQty ;
			this.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice ;
			this.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderQty = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderQty ;
			this.m_objTickerPlantNCDEXOHLC.m_nClosingPrice = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nClosingPrice ;
			this.m_objTickerPlantNCDEXOHLC.m_nHighPrice = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice ;
			this.m_objTickerPlantNCDEXOHLC.m_nLowPrice = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice ;
			this.m_objTickerPlantNCDEXOHLC.m_nOpeningPrice = f_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nOpeningPrice ;
			// Contract identity and live trading values are plain value copies.
			this.m_nExpiryDate = f_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate ;
			this.m_nFTCode = f_objTickerPlantNCDEXFAOTouchline.m_nFTCode ;
			this.m_nLastTradedPrice = f_objTickerPlantNCDEXFAOTouchline.m_nLastTradedPrice ;
			this.m_nPreviousClosingPrice = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousClosingPrice ;
			this.m_nStrikePrice  = f_objTickerPlantNCDEXFAOTouchline.m_nStrikePrice;
			this.m_nTotalTradedQty = f_objTickerPlantNCDEXFAOTouchline.m_nTotalTradedQty ;
			this.m_btCommodityStatus = f_objTickerPlantNCDEXFAOTouchline.m_btCommodityStatus ;
			this.m_btMarketType = f_objTickerPlantNCDEXFAOTouchline.m_btMarketType ;
			// Each length matches the constructor's allocation. A source built elsewhere with a
			// shorter array makes BlockCopy throw here and leaves this object partly updated,
			// because earlier assignments have already happened.
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_btInstrument, 0, this.m_btInstrument, 0, 7 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_btPriceUnit, 0, this.m_btPriceUnit, 0, 21 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_btQtyUnit, 0, this.m_btQtyUnit, 0, 21 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 11 ) ;
			// Previous-day and 52-week values are copied as they are, including the double fields
			// for previous value and volume.
			this.m_nWeeek52HighPrice = f_objTickerPlantNCDEXFAOTouchline.m_nWeeek52HighPrice ;
			this.m_nWeeek52LowPrice = f_objTickerPlantNCDEXFAOTouchline.m_nWeeek52LowPrice ;
			this.m_nPreviousOI = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousOI ;
			this.m_nPrevHigh = f_objTickerPlantNCDEXFAOTouchline.m_nPrevHigh ;
			this.m_nPrevLow = f_objTickerPlantNCDEXFAOTouchline.m_nPrevLow ;
			this.m_nPrevOpen = f_objTickerPlantNCDEXFAOTouchline.m_nPrevOpen ;
			this.m_nPrevValue = f_objTickerPlantNCDEXFAOTouchline.m_nPrevValue ;
			this.m_nPrevVolume = f_objTickerPlantNCDEXFAOTouchline.m_nPrevVolume ;
			this.m_nIssueMaturityDate = f_objTickerPlantNCDEXFAOTouchline.m_nIssueMaturityDate ;
			this.m_nIssueStartDate = f_objTickerPlantNCDEXFAOTouchline.m_nIssueStartDate ;
			// The 11-byte delivery unit, followed by price and quantity units again at their
			// 21-byte lengths.
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_btDeliveryUnit, 0, this.m_btDeliveryUnit, 0, 11 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_btQtyUnit, 0, this.m_btQtyUnit, 0, 21 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_btPriceUnit, 0, this.m_btPriceUnit, 0, 21 ) ;
			// Specification values: minimum lot, tick size, exercise and delivery dates, and
			// tokens.
			this.m_nMinimumLotQuantity = f_objTickerPlantNCDEXFAOTouchline.m_nMinimumLotQuantity ;
			this.m_nTickSize = f_objTickerPlantNCDEXFAOTouchline.m_nTickSize ;
			this.m_nExcerciseStartDate = f_objTickerPlantNCDEXFAOTouchline.m_nExcerciseStartDate ;
			this.m_nExcerciseEndDate = f_objTickerPlantNCDEXFAOTouchline.m_nExcerciseEndDate ;
			this.m_nFirstDeliveryDate = f_objTickerPlantNCDEXFAOTouchline.m_nFirstDeliveryDate ;
			this.m_nLastDeliveryDate = f_objTickerPlantNCDEXFAOTouchline.m_nLastDeliveryDate ;
			this.m_nAssetToken = f_objTickerPlantNCDEXFAOTouchline.m_nAssetToken ;
			this.m_nToken = f_objTickerPlantNCDEXFAOTouchline.m_nToken ;
			// Previous-day ATP, the previous-to-previous day close and OI, and the open-interest
			// change and cumulative totals.
			this.m_nPrevATP = f_objTickerPlantNCDEXFAOTouchline.m_nPrevATP ;
			this.m_nPreviousToPreviousDayClose = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousToPreviousDayClose ;
			this.m_nPreviousToPreviousDayOI = f_objTickerPlantNCDEXFAOTouchline.m_nPreviousToPreviousDayOI ;
			this.m_nChangeInOI = f_objTickerPlantNCDEXFAOTouchline.m_nChangeInOI ;
			this.m_nNetChangeInOI = f_objTickerPlantNCDEXFAOTouchline.m_nNetChangeInOI ;
			this.m_nCumOIForAllExp = f_objTickerPlantNCDEXFAOTouchline.m_nCumOIForAllExp ;
			this.m_nCumVolForAllExp = f_objTickerPlantNCDEXFAOTouchline.m_nCumVolForAllExp ;

			// Only this copy is guarded. A failure is logged as a warning, and the method still
			// goes on to merge the indicator sums.
			try 
			{
				// Copies the source's 11 symbol bytes into the start of this object's 101-byte
				// description.
				Buffer.BlockCopy( f_objTickerPlantNCDEXFAOTouchline.m_btSymbol, 0, this.m_btFTDescription, 0, 11 ) ;
			}
			catch
			{
				// Logs at warning level and does not rethrow, so the caller cannot tell from
				// CopyFrom's result that this step failed.
				CErrorLog.WriteLog( "NCDEXDataInfo.cs", "CopyFrom()", "CopyFrom() Failed.",  (short) ERROR_TYPE.ERROR_WARNING ) ;
			}
		
			// Two-way merge: a nonzero source value overwrites this object, and a zero source
			// value is replaced by this object's value. For example, a source of 7000 over a
			// stored 5000 leaves both at 7000, while a source of 0 over a stored 5000 sets the
			// source to 5000. A real sum of zero can therefore never clear a stored value.
			if( f_objTickerPlantNCDEXFAOTouchline.m_nSumOf19Days != 0 )
				this.m_nSumOf19Days = f_objTickerPlantNCDEXFAOTouchline.m_nSumOf19Days ;
			else
				f_objTickerPlantNCDEXFAOTouchline.m_nSumOf19Days = this.m_nSumOf19Days ;
			// Same merge rule for the 49-day sum, so whichever side holds a nonzero value ends up
			// in both objects.
			if( f_objTickerPlantNCDEXFAOTouchline.m_nSumOf49Days != 0 )
				this.m_nSumOf49Days = f_objTickerPlantNCDEXFAOTouchline.m_nSumOf49Days ;
			else
				f_objTickerPlantNCDEXFAOTouchline.m_nSumOf49Days = this.m_nSumOf49Days ;
			// Same merge rule for the 99-day sum.
			if( f_objTickerPlantNCDEXFAOTouchline.m_nSumOf99Days != 0 )
				this.m_nSumOf99Days = f_objTickerPlantNCDEXFAOTouchline.m_nSumOf99Days		 ; 
			else
				f_objTickerPlantNCDEXFAOTouchline.m_nSumOf99Days = this.m_nSumOf99Days ;
			// Same merge rule for the 199-day sum.
			if( f_objTickerPlantNCDEXFAOTouchline.m_nSumOf199Days != 0 )
				this.m_nSumOf199Days = f_objTickerPlantNCDEXFAOTouchline.m_nSumOf199Days ;    
			else
				f_objTickerPlantNCDEXFAOTouchline.m_nSumOf199Days = this.m_nSumOf199Days ;    
			// RSI state follows the same rule. If both sides are zero, both stay zero, and the
			// else branch just writes zero back into the argument.
			if( f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageGain != 0 )
				this.m_nPrevAverageGain = f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageGain ; 
			else
				f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageGain = this.m_nPrevAverageGain ; 
			// Same merge rule for the previous average loss.
			if( f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageLoss != 0 )
				this.m_nPrevAverageLoss = f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageLoss ; 
			else
				f_objTickerPlantNCDEXFAOTouchline.m_nPrevAverageLoss = this.m_nPrevAverageLoss ; 
			// Same merge rule for the RSI13 sum, which is an int here while the other merged sums
			// are long.
			if( f_objTickerPlantNCDEXFAOTouchline.m_nRSI13Sum != 0 )
				this.m_nRSI13Sum = f_objTickerPlantNCDEXFAOTouchline.m_nRSI13Sum ;
			else 
				f_objTickerPlantNCDEXFAOTouchline.m_nRSI13Sum = this.m_nRSI13Sum ;
		}
	};

	/// <summary>
	/// Additional-information record for a contract: previous-day, weekly, monthly, 52-week and
	/// lifetime statistics, plus specification fields and the same indicator sums as the touchline.
	/// </summary>
	public class CTickerPlantNCDEXFAOAdditional : CGeneralMessage
	{
		public  CTickerPlantMsgHeader		m_objTickerPlantMsgHeader;
		public	int				m_nFTCode;
		/// <summary>
		/// The symbol here is 16 bytes, not the 11 used by the touchline and open interest classes,
		/// so symbol buffers cannot be copied between them at one fixed length.
		/// </summary>
		public	byte[]				m_btSymbol;
		public	byte				m_btMarketType;
		public	int				m_nExpiryDate;
		public	int				m_nStrikePrice;
		public	byte[]				m_btOptionType;
		public	byte[]				m_btInstrument;
		public	int				m_nPreviousToPreviousDayOI;
		public int				m_nPrevOpenPrice;
		public int				m_nPrevHighPrice;
		public int				m_nPrevLowPrice;
		public int				m_nPreviousToPreviousDayClose;
		public	int				m_nPrevATP;
		public	int				m_nPrevWAP;
		public int				m_nPrevSettlementPrice;
		public int				m_nPrevOpenInterest;
		public int				m_nPrevNoOfTrades;
		public int				m_nPrevTotalTradedQty;
		/// <summary>
		/// Trade values are doubles, while quantities and prices are ints.
		/// </summary>
		public double				m_nPrevTotalTradeValue;
		public	int				m_nWeekTotalTradedQty;
		public	double				m_nWeekTotalTradeValue;
		public	int				m_nWeekClosePrice;
		public	int				m_nWeekHighPrice;
		public	int				m_nWeekLowPrice;
		public	int				m_nMonthHighPrice;
		public	int				m_nMonthLowPrice;
		/// <summary>
		/// Spelled m_nWeek52 here but m_nWeeek52 in the touchline class, so a search for one
		/// spelling misses the other.
		/// </summary>
		public	int				m_nWeek52HighPrice;
		public	int				m_nWeek52LowPrice;
		public	int				m_nLifeTimeHighPrice;
		public	int				m_nLifeTimeLowPrice;
		public  byte[]				m_btDeliveryUnit;
		public  byte[]				m_btPriceUnit;
		public  byte[]				m_btQtyUnit;
		public	int				m_nMinimumLotQuantity;	
		public	int				m_nTickSize;	
		public	int				m_nIssueStartDate;	
		public	int				m_nIssueMaturityDate;	
		public	int				m_nExcerciseStartDate;	
		public	int				m_nExcerciseEndDate;	
		/// <summary>
		/// No-delivery start and end dates appear only in this class, not in the touchline.
		/// </summary>
		public	int				m_nNoDeliveryStartDate;	
		public	int				m_nNoDeliveryEndDate;	
		public	int				m_nAssetToken;	
		public	int				m_nToken;

		//Variables added for optimization

		//Used for calculations in Volume module
		public	long				m_nSumOf19Days;
		//Used for calculations in ATP module
		public	long				m_nSumOf49Days;
		//Used for calculations in MAVP module
		public	long				m_nSumOf99Days; 
		//Used for calculations in todays trade initiation module
		public	long				m_nSumOf199Days;    
		//Used for calculation in RSI module
		public	long				m_nPrevAverageGain; 
		//Used for calculation in RSI module
		public	long				m_nPrevAverageLoss; 
		//Used for calculation in RSI module
		public	int				m_nRSI13Sum;

		/// <summary>
		/// Allocates every array and the header, so CopyFrom's BlockCopy calls have targets.
		/// Numeric sums start at zero, which the merge treats as no value.
		/// </summary>
		public CTickerPlantNCDEXFAOAdditional()
		{
			m_btOptionType			= new byte[3]; 
			// The 16-byte symbol buffer; CopyFrom copies all 16 bytes.
			m_btSymbol			= new byte[16]; 
			m_btInstrument		= new byte[7]; 
			m_btDeliveryUnit		= new byte[11]; 
			m_btPriceUnit		= new byte[21]; 
			m_btQtyUnit		= new byte[21]; 
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
		}
		/// <summary>
		/// Always the FAO segment, as in the touchline.
		/// </summary>
		public	override int GetSegmentId()
		{
			return (int) TICKERPLANT_DATA_SEGMENT.SEGMENT_FAO;
		}
		public	override int GetInstrumentType()
		{
			return	m_objTickerPlantMsgHeader.m_nInstrumentType ;
		}
		/// <summary>
		/// The message code is fixed as additional info and is not read from the header.
		/// </summary>
		public	override int GetMsgCode()
		{
			return (int) FAO_MSG_CODE.MSG_ADDITIONALINFO;
		}
		/// <summary>
		/// Overwrites this object from another additional-info record, keeping the header object
		/// and arrays and copying their contents. It ends with the same two-way merge of indicator
		/// sums as the touchline, so the argument may be modified.
		/// </summary>
		public void CopyFrom( CTickerPlantNCDEXFAOAdditional f_objTickerPlantNCDEXFAOAdditional )
		{
			this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType ;
			this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory ;
			this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode ;
			this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength ;
			this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp ;
			this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId ;
			// Copies 12 bytes of message version; this is outside any try, so a short array throws
			// straight to the caller.
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12 ) ;
			this.m_nExpiryDate = f_objTickerPlantNCDEXFAOAdditional.m_nExpiryDate ;
			this.m_nFTCode = f_objTickerPlantNCDEXFAOAdditional.m_nFTCode ;
			this.m_nStrikePrice = f_objTickerPlantNCDEXFAOAdditional.m_nStrikePrice ;
			this.m_btMarketType = f_objTickerPlantNCDEXFAOAdditional.m_btMarketType ;
			// Instrument, option type and symbol are copied at 7, 3 and 16 bytes, matching the
			// constructor.
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOAdditional.m_btInstrument, 0, this.m_btInstrument, 0, 7 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOAdditional.m_btOptionType, 0, this.m_btOptionType, 0, 3 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOAdditional.m_btSymbol, 0, this.m_btSymbol, 0, 16 ) ;
			// Lifetime, 52-week and previous-day statistics are value copies.
			this.m_nLifeTimeHighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nLifeTimeHighPrice ;
			this.m_nLifeTimeLowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nLifeTimeLowPrice ;
			this.m_nWeek52HighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice ;
			this.m_nWeek52LowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice ;
			this.m_nPrevOpenInterest = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenInterest ;
			this.m_nPrevHighPrice = f_objTickerPlantNCDEXFAOAdditional.m_nPrevHighPrice ;
			this.m_nPrevLowPrice = f_objTickerPlantNCDEXFAOAdditional.m_nPrevLowPrice ;
			this.m_nPrevOpenPrice = f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenPrice ;
			this.m_nPrevTotalTradedQty = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradedQty ;
			this.m_nPrevTotalTradeValue = f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradeValue ;
			// Delivery, price and quantity units at 11, 21 and 21 bytes. The 7-byte instrument
			// copy here repeats the earlier one with the same result.
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOAdditional.m_btDeliveryUnit, 0, this.m_btDeliveryUnit, 0, 11 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOAdditional.m_btInstrument, 0, this.m_btInstrument, 0, 7 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOAdditional.m_btPriceUnit, 0, this.m_btPriceUnit, 0, 21 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXFAOAdditional.m_btQtyUnit, 0, this.m_btQtyUnit, 0, 21 ) ;
			// Specification values and tokens are plain value copies.
			this.m_nMinimumLotQuantity = f_objTickerPlantNCDEXFAOAdditional.m_nMinimumLotQuantity ;
			this.m_nTickSize = f_objTickerPlantNCDEXFAOAdditional.m_nTickSize ;
			this.m_nIssueStartDate = f_objTickerPlantNCDEXFAOAdditional.m_nIssueStartDate ;
			this.m_nIssueMaturityDate = f_objTickerPlantNCDEXFAOAdditional.m_nIssueMaturityDate ;
			this.m_nExcerciseStartDate = f_objTickerPlantNCDEXFAOAdditional.m_nExcerciseStartDate ;
			this.m_nExcerciseEndDate = f_objTickerPlantNCDEXFAOAdditional.m_nExcerciseEndDate ;
			this.m_nNoDeliveryStartDate = f_objTickerPlantNCDEXFAOAdditional.m_nNoDeliveryStartDate ;
			this.m_nNoDeliveryEndDate = f_objTickerPlantNCDEXFAOAdditional.m_nNoDeliveryEndDate ;
			this.m_nAssetToken = f_objTickerPlantNCDEXFAOAdditional.m_nAssetToken ;
			this.m_nToken = f_objTickerPlantNCDEXFAOAdditional.m_nToken ;
			// Previous-to-previous day close and OI, and the previous ATP.
			this.m_nPreviousToPreviousDayClose = f_objTickerPlantNCDEXFAOAdditional.m_nPreviousToPreviousDayClose ;
			this.m_nPreviousToPreviousDayOI = f_objTickerPlantNCDEXFAOAdditional.m_nPreviousToPreviousDayOI ;
			this.m_nPrevATP = f_objTickerPlantNCDEXFAOAdditional.m_nPrevATP ;
			// Same merge as the touchline: a nonzero source wins, and a zero source is filled from
			// this object. For example, source 0 and this 1200 leaves both at 1200.
			if( f_objTickerPlantNCDEXFAOAdditional.m_nSumOf19Days != 0 )
				this.m_nSumOf19Days = f_objTickerPlantNCDEXFAOAdditional.m_nSumOf19Days ;
			else
				f_objTickerPlantNCDEXFAOAdditional.m_nSumOf19Days = this.m_nSumOf19Days ;
			// Same merge rule for the 49-day sum.
			if( f_objTickerPlantNCDEXFAOAdditional.m_nSumOf49Days != 0 )
				this.m_nSumOf49Days = f_objTickerPlantNCDEXFAOAdditional.m_nSumOf49Days ;
			else
				f_objTickerPlantNCDEXFAOAdditional.m_nSumOf49Days = this.m_nSumOf49Days ;
			// Same merge rule for the 99-day sum.
			if( f_objTickerPlantNCDEXFAOAdditional.m_nSumOf99Days != 0 )
				this.m_nSumOf99Days = f_objTickerPlantNCDEXFAOAdditional.m_nSumOf99Days		 ; 
			else
				f_objTickerPlantNCDEXFAOAdditional.m_nSumOf99Days = this.m_nSumOf99Days ;
			// Same merge rule for the 199-day sum.
			if( f_objTickerPlantNCDEXFAOAdditional.m_nSumOf199Days != 0 )
				this.m_nSumOf199Days = f_objTickerPlantNCDEXFAOAdditional.m_nSumOf199Days ;    
			else
				f_objTickerPlantNCDEXFAOAdditional.m_nSumOf199Days = this.m_nSumOf199Days ;    
			// Same merge rule for the previous average gain.
			if( f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageGain != 0 )
				this.m_nPrevAverageGain = f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageGain ; 
			else
				f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageGain = this.m_nPrevAverageGain ; 
			// Same merge rule for the previous average loss.
			if( f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageLoss != 0 )
				this.m_nPrevAverageLoss = f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageLoss ; 
			else
				f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageLoss = this.m_nPrevAverageLoss ; 
			// Same merge rule for the RSI13 sum.
			if( f_objTickerPlantNCDEXFAOAdditional.m_nRSI13Sum != 0 )
				this.m_nRSI13Sum = f_objTickerPlantNCDEXFAOAdditional.m_nRSI13Sum ;
			else 
				f_objTickerPlantNCDEXFAOAdditional.m_nRSI13Sum = this.m_nRSI13Sum ;
		}
	}

	/// <summary>
	/// Broadcast text message: a header, short code and length fields, and a 241-byte text buffer.
	/// It does not derive from CGeneralMessage and has no CopyFrom.
	/// </summary>
	public class CTickerPlantNCDEXBCastMessage
	{
		public CTickerPlantMsgHeader	m_objTickerPlantMsgHeader;
		public	short			m_nMessageCode;
		public	short			m_nMessageLength;
		public byte[]			m_btMessageString;

		public CTickerPlantNCDEXBCastMessage()
		{
			// The text buffer is allocated at 241 bytes. The header is created alongside it so
			// callers can fill both right away.
			m_btMessageString = new byte[241]; 
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
		}
	};

	/// <summary>
	/// Open interest update for one contract, identified the same way as a touchline: FT code,
	/// instrument, symbol, expiry, strike and option type.
	/// </summary>
	public class CTickerPlantNCDEXOpenInterest : CGeneralMessage
	{
		public  CTickerPlantMsgHeader	m_objTickerPlantMsgHeader;
		public	int			m_nFTCode;
		public	byte[]			m_btInstrument;
		public	byte[]			m_btSymbol;
		public	int			m_nExpiryDate;
		public	int			m_nStrikePrice;
		public	byte[]			m_btOptionType;
		/// <summary>
		/// The open interest value itself, as an int.
		/// </summary>
		public	int			m_nOpenInterest;
		public	byte			m_btMarketType;

		/// <summary>
		/// Sizes match the touchline class (instrument 7, option type 3, symbol 11), not the
		/// 16-byte symbol of the additional-info class.
		/// </summary>
		public CTickerPlantNCDEXOpenInterest()
		{
			m_btInstrument	= new byte[7] ; 
			m_btOptionType = new byte[3] ; 
			m_btSymbol	= new byte[11] ; 
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
		}

		/// <summary>
		/// Always the FAO segment.
		/// </summary>
		public	override int GetSegmentId()
		{
			return (int) TICKERPLANT_DATA_SEGMENT.SEGMENT_FAO;
		}
		public	override int GetInstrumentType()
		{
			return	m_objTickerPlantMsgHeader.m_nInstrumentType ;
		}
		public	override int GetMsgCode()
		{
			// The message code is fixed as open interest for every instance.
			return (int) FAO_MSG_CODE.MSG_OPENINTEREST;
		}
		/// <summary>
		/// A plain one-way copy with no merge step: the argument is only read, and the header and
		/// arrays keep their identity while their contents are overwritten.
		/// </summary>
		public void CopyFrom( CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest )
		{
			this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType ;
			this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCategory ;
			this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCode ;
			this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nMsgLength ;
			this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nMsgTimeStamp ;
			this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId ;
			// Copies 12 bytes of message version; a shorter array on either side makes BlockCopy
			// throw before any contract field is copied.
			Buffer.BlockCopy( f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12 ) ;
			this.m_nExpiryDate = f_objTickerPlantNCDEXOpenInterest.m_nExpiryDate ;
			this.m_nFTCode = f_objTickerPlantNCDEXOpenInterest.m_nFTCode ;
			this.m_nOpenInterest = f_objTickerPlantNCDEXOpenInterest.m_nOpenInterest ;
			this.m_nStrikePrice = f_objTickerPlantNCDEXOpenInterest.m_nStrikePrice ;
			// Copies at the constructor lengths of 7, 3 and 11 bytes; a shorter source array
			// throws after the scalar fields above have already changed.
			Buffer.BlockCopy( f_objTickerPlantNCDEXOpenInterest.m_btInstrument, 0, this.m_btInstrument, 0, 7 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXOpenInterest.m_btOptionType, 0, this.m_btOptionType, 0, 3 ) ;
			Buffer.BlockCopy( f_objTickerPlantNCDEXOpenInterest.m_btSymbol, 0, this.m_btSymbol, 0, 11 ) ;
			// Market type is copied last, so it stays unchanged if any BlockCopy above throws.
			this.m_btMarketType = f_objTickerPlantNCDEXOpenInterest.m_btMarketType ;
		}
	}
}
