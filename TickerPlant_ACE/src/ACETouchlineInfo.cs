/*
 * Holds one ACE touchline quote in memory as a message object. The segment and message code are
 * fixed constants, while the instrument type is read from the embedded header. The constructor
 * allocates every nested record and byte buffer up front. CopyFrom then overwrites those existing
 * objects field by field from another instance, so it never makes the target share nested objects
 * or arrays with the source. The small OHLC, best bid and best ask classes are plain containers of
 * int values.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
	/// <summary>
	/// This is Class CTickerPlantACEOHLC.
	/// This Class is used to store the OHLC record.
	/// </summary>
	public class CTickerPlantACEOHLC
	{
		/// <summary>
		/// Open, high, low and close rates are kept as raw ints exactly as assigned; this class
		/// applies no scaling to them.
		/// </summary>
		public int 	m_nACEOpenRate;
		public int	m_nACEHighRate;
		public int	m_nACELowRate;
		public int	m_nACECloseRate;

		public CTickerPlantACEOHLC()
		{
		}
	}
	/// <summary>
	/// Added CTickerPlantACEBestBid and m_objTickerPlantACEBestBid
	/// </summary>
	public class CTickerPlantACEBestBid
	{
		/// <summary>
		/// Best bid volume and rate as ints; CopyFrom copies both into the target's existing bid
		/// object.
		/// </summary>
		public int	m_nBestBidVolume;
		public int	m_nBestBidRate;

		public CTickerPlantACEBestBid()
		{
		}
	}

	/// <summary>
	/// Added CTickerPlantACEBestAsk and m_objTickerPlantACEBestAsk
	/// </summary>
	public class CTickerPlantACEBestAsk
	{
		/// <summary>
		/// Best ask volume and rate as ints; CopyFrom copies both into the target's existing ask
		/// object.
		/// </summary>
		public int	m_nBestAskVolume;
		public int	m_nBestAskRate;

		public CTickerPlantACEBestAsk()
		{
		}
	}

	/// <summary>
	/// This is Class CTickerPlantACENOMDTouchline.
	/// This Class is used to store the ACE NOMD Touchline record received.
	/// </summary>
	public class CTickerPlantACENOMDTouchline : CGeneralMessage
	{
		/// <summary>
		/// GetInstrumentType reads this header, so the header must be populated before that call;
		/// GetSegmentId does not consult the header's m_nSegmentId.
		/// </summary>
		public	CTickerPlantMsgHeader	m_objTickerPlantMsgHeader;
		public	int						m_nFTCode;
		public	byte[]					m_btUniqueIdentifier;
		public	byte[]					m_btACESymbol;
		public	int						m_nACEContractExpiry;
		public	int						m_nACEStrikePrice;
		public	byte[]					m_btACEOptionType;
		/// <summary>
		/// The multipliers are shorts, unlike the int rates; they are copied unchanged and never
		/// applied to any rate in this class.
		/// </summary>
		public	short					m_nPriceMultiplier;
		public	short					m_nStrikePriceMultiplier;
		public	int						m_nACELastTradedRate;
		public	int						m_nACELastTradedVolume;
		public	byte[]					m_btACELastTradedTime;
		public	int						m_nACEAverageTradedRate;
		public	int						m_nACETotalVolumeTraded;
		public	int						m_nACEOpenInterest;
		public	CTickerPlantACEOHLC		m_objTickerPlantACEOHLC;
		/// <summary>
		/// The only 64-bit numeric field here, so it takes values beyond the int range used by the
		/// rates and volumes.
		/// </summary>
		public	long					m_nACEValue;
		public	byte[]					m_btACEPriceQuoteUnit;
		public	int						m_nLotSize;
		public 	int						m_nACEPreviousCloseRate;
		public	CTickerPlantACEBestBid  m_objTickerPlantACEBestBid;
		public	CTickerPlantACEBestAsk	m_objTickerPlantACEBestAsk;

		/// <summary>
		/// Always returns the ACE segment constant, whatever segment id the header carries.
		/// </summary>
		public override int GetSegmentId()
		{ 
			return ((int) enumSegmentTypes.P_ACE_SEGMENT);
		}
		/// <summary>
		/// Reads straight from the header; a header left at its constructed defaults yields
		/// whatever default m_nInstrumentType holds.
		/// </summary>
		public override int GetInstrumentType()
		{ 
			return (m_objTickerPlantMsgHeader.m_nInstrumentType);
		}
		/// <summary>
		/// Returns the touchline message code constant, not the header's m_nMsgCode.
		/// </summary>
		public override int GetMsgCode()
		{ 
			return((int)(CACEConstants.TerminalACEMsgTypes.TERMINAL_ACE_TOUCHLINE_MSG_CODE));
		}

		public CTickerPlantACENOMDTouchline()
		{
			// Every nested object is created here so that CopyFrom can assign into their members
			// without null checks.
			m_objTickerPlantACEOHLC						= new CTickerPlantACEOHLC();
			m_objTickerPlantMsgHeader					= new CTickerPlantMsgHeader();
			m_objTickerPlantACEBestBid					= new CTickerPlantACEBestBid();
			m_objTickerPlantACEBestAsk					= new CTickerPlantACEBestAsk();
			// Each buffer is one byte longer than its length constant. CopyFrom copies exactly the
			// destination length, so a source built by this same constructor always matches in
			// size.
			m_btACELastTradedTime						= new byte[CACEConstants.INFOFEED_ACE_FAO_LAST_TRADED_TIME_LEN + 1];
			m_btACEOptionType							= new byte[CACEConstants.INFOFEED_ACE_FAO_OPTION_TYPE + 1];
			m_btACEPriceQuoteUnit						= new byte[CACEConstants.INFOFEED_ACE_FAO_PRICE_QUOTE_UNIT_LEN + 1];
			m_btACESymbol								= new byte[CACEConstants.INFOFEED_ACE_FAO_SYMBOL_LEN + 1];
			m_btUniqueIdentifier						= new byte[CACEConstants.INFOFEED_ACE_FAO_UNIQUE_IDENTIFIER_LEN + 1];
		}

		/// <summary>
		/// Copies the source into this instance's already allocated objects and arrays, never
		/// reassigning a reference. A null source, or a null nested object or array in it, throws,
		/// since each is dereferenced.
		/// </summary>
		public void CopyFrom(CTickerPlantACENOMDTouchline f_objTickerPlantACETouchline)
		{
			//Message Header info
			m_objTickerPlantMsgHeader.m_nInstrumentType				= f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory				= f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode					= f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength					= f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp				= f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId					= f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
			// Copies exactly 12 bytes of the version buffer; both header buffers must hold at
			// least 12 bytes or BlockCopy throws.
			Buffer.BlockCopy(f_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,0,m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
		
			m_objTickerPlantACEOHLC.m_nACEOpenRate					= f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEOpenRate;
			m_objTickerPlantACEOHLC.m_nACEHighRate					= f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACEHighRate;
			m_objTickerPlantACEOHLC.m_nACELowRate					= f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACELowRate;
			m_objTickerPlantACEOHLC.m_nACECloseRate					= f_objTickerPlantACETouchline.m_objTickerPlantACEOHLC.m_nACECloseRate;

			m_nFTCode												= f_objTickerPlantACETouchline.m_nFTCode;
			m_nPriceMultiplier										= f_objTickerPlantACETouchline.m_nPriceMultiplier;
			m_nStrikePriceMultiplier								= f_objTickerPlantACETouchline.m_nStrikePriceMultiplier;
			m_nACEAverageTradedRate									= f_objTickerPlantACETouchline.m_nACEAverageTradedRate;
			m_nACEContractExpiry									= f_objTickerPlantACETouchline.m_nACEContractExpiry;
			m_nACELastTradedRate									= f_objTickerPlantACETouchline.m_nACELastTradedRate;
			m_nACELastTradedVolume									= f_objTickerPlantACETouchline.m_nACELastTradedVolume;
			m_nACEOpenInterest										= f_objTickerPlantACETouchline.m_nACEOpenInterest;
			m_nACEPreviousCloseRate									= f_objTickerPlantACETouchline.m_nACEPreviousCloseRate;
			m_nACEStrikePrice										= f_objTickerPlantACETouchline.m_nACEStrikePrice;
			m_nACETotalVolumeTraded									= f_objTickerPlantACETouchline.m_nACETotalVolumeTraded;
			m_nACEValue												= f_objTickerPlantACETouchline.m_nACEValue;
			m_nLotSize												= f_objTickerPlantACETouchline.m_nLotSize;
			// The byte count is this object's array length. A shorter source array makes BlockCopy
			// throw, and a longer one is cut to this length; e.g. a length constant of 10 gives
			// 11-byte buffers and 11 bytes copied.
			Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACELastTradedTime      ,0,m_btACELastTradedTime      ,0,m_btACELastTradedTime.Length);
			Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACEOptionType			 ,0,m_btACEOptionType		   ,0,m_btACEOptionType.Length);
			Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACESymbol				,0,m_btACESymbol			  ,0,m_btACESymbol.Length);
			Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btACEPriceQuoteUnit		,0,m_btACEPriceQuoteUnit	  ,0,m_btACEPriceQuoteUnit.Length);
			Buffer.BlockCopy(f_objTickerPlantACETouchline.m_btUniqueIdentifier		,0,m_btUniqueIdentifier		  ,0,m_btUniqueIdentifier.Length);

			// Bid and ask are copied member by member into the existing objects, so later changes
			// to the source do not alter this copy.
			m_objTickerPlantACEBestBid.m_nBestBidRate				= f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid.m_nBestBidRate;
			m_objTickerPlantACEBestBid.m_nBestBidVolume				= f_objTickerPlantACETouchline.m_objTickerPlantACEBestBid.m_nBestBidVolume;

			m_objTickerPlantACEBestAsk.m_nBestAskRate				= f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk.m_nBestAskRate;
			m_objTickerPlantACEBestAsk.m_nBestAskVolume				= f_objTickerPlantACETouchline.m_objTickerPlantACEBestAsk.m_nBestAskVolume;
		}
	}// end of CTickerPlantACENOMDTouchline.
}
