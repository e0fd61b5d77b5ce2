/*
 * Holds decoded Tullett touchline quotes for four instrument families (forex, money market, bond
 * and FX option) as plain field bags that the shared ticker-plant message layer can route. Each
 * class derives from CGeneralMessage and answers the routing calls the same way. The segment is
 * fixed to the Tullett segment, the instrument type is read from the embedded header, and the
 * message code is a fixed constant per class. The constructor must run before CopyFrom, because
 * CopyFrom writes into the header, OHLC objects and byte buffers the constructor allocates rather
 * than replacing them. Prices travel as scaled integers and text as fixed-size byte arrays.
 */
using System ;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_Tullett
{
	/// <summary>
	/// Open, high, low and close rates for one touchline. Each touchline owns one instance, created
	/// in its constructor, and CopyFrom copies the four values into it one by one, so two messages
	/// never share the same OHLC object.
	/// </summary>
	public class CTickerPlantTullettOHLC
	{
		/// <summary>
		/// These are scaled integers like the bid and ask rates. The class stores them exactly as
		/// given and never applies m_nPriceMultiplier itself.
		/// </summary>
		public int 		            m_nOpenRate ;		        //In Terms of Price Multiplier
		public int 		            m_nHighRate ;		        //In Terms of Price Multiplier
		public int 		            m_nLowRate ;		        //In Terms of Price Multiplier
		public int 		            m_nCloseRate ;		        //In Terms of Price Multiplier
	}

	/// <summary>
	/// Yield counterpart of the rate OHLC, used only by the bond touchline. Values are hundredths,
	/// so 7.25 arrives as 725, and because the fields are signed int a negative yield stays
	/// negative.
	/// </summary>
	public class CTickerPlantTullettYieldOHLC
	{
		public int 		            m_nOpenYield ;  			//In Terms Multiplier of 100	
		public int 		            m_nHighYield ;  			//In Terms Multiplier of 100
		public int 		            m_nLowYield ;  			    //In Terms Multiplier of 100
		public int 		            m_nCloseYield ;  			//In Terms Multiplier of 100
	}

    /// <summary>
    /// Forex touchline: one quote update for a forex symbol, carrying bid, ask, change, last-trade,
    /// OHLC and reference fields.
    /// </summary>
    public class CTickerPlantTullettFOREXTouchline : CGeneralMessage
    {
        /// <summary>
        /// This is an owned header that is filled by whoever populates the message.
        /// GetInstrumentType reads its m_nInstrumentType, so this one class can carry whichever
        /// instrument type the header holds.
        /// </summary>
        public CTickerPlantMsgHeader         m_objTickerPlantMsgHeader ;
        public int                           m_nFTCode ;                //         This is unique across all symbols and Instrument Types 
        /// <summary>
        /// Allocated at INFOFEED_TULLETT_SYMBOL_LEN + 1 = 21 bytes. CopyFrom always copies exactly
        /// that many, so if a shorter array is put in this field on either side, CopyFrom throws.
        /// </summary>
        public byte[]                        m_btSymbol ;               //[21]    3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        public byte[]                        m_btExchangeSymbol ;       //[21]  3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        /// <summary>
        /// Sized 100 + 1 = 101 bytes from INFOFEED_TULLETT_DESCRIPTION_LEN.
        /// </summary>
        public byte[]                        m_btDescription ;          //[101]   Description (Unknown Purpose)
        public int                           m_nContributorCode ;       //[4]  
        public int                           m_nRegionCode ;            //[4]
        public int                           m_nCityCode ;              //[4]
        public short                         m_nPriceMultiplier ;       //[2]     Data Quote Divisor Numeric
        public int                           m_nBidRate ;               //[4]     In Terms of Price Multiplier ie 1.51515 -> 151515
        public int                           m_nAskRate ;               //[4]     In Terms of Price Multiplier ie 1.51515 -> 151515
        /// <summary>
        /// The field is signed, so a fall of 0.25% is stored as -25.
        /// </summary>
        public int                           m_nPercentNetChange ;      //[4]     In Terms of Multiplier of 100 i.e. 1.10% -> 110
        public int                           m_nNetChange ;             //[4]     In Terms of Price Multiplier ie 1.51515 -> 151515
        public int                           m_nLastTradedRate ;        //[4]     In Terms of Price Multiplier ie 1.51515 -> 151515
        /// <summary>
        /// To split it, divide by 100 for the hour and take the remainder for the minute: 1025 /
        /// 100 = 10 and 1025 % 100 = 25. A time such as 09:05 arrives as 905, with no leading zero.
        /// </summary>
        public int                           m_nLastTradedTime ;        //[4]     HH:MM Format ie 10:25 -> 1025
        public int                           m_nPreviousCloseRate ;     //[4]     In Terms of Price Multiplier ie 1.51515 -> 151515
        /// <summary>
        /// Sized 100 + 1 = 101 bytes from INFOFEED_TULLETT_SOURCE_NAME_LEN.
        /// </summary>
        public byte[] 				         m_btSourceName ;           //[101]   
        public byte[] 				         m_btShortSourceName ;      //[7]
        public byte[] 				         m_btISIN ;                 //[21]    For "Bond" Instrument Type
        public int 				             m_nCouponRate ;            //[4]     For "Bond" Instrument Type
        /// <summary>
        /// To split a YYYYMMDD value: year = value / 10000, month = (value / 100) % 100, day =
        /// value % 100.
        /// </summary>
        public int 				             m_nMaturityDate ;          //[4]     For "Bond", "MM" Instrument Type   ( YYYYMMDD Format)
        public int 				             m_nListingDate ;           //[4]     For "Bond" and "MM" Instrument Type ( YYYYMMDD Format)
        /// <summary>
        /// Sized from INFOFEED_TULLETT_SYMBOL_LEN, which gives 21 bytes, and CopyFrom copies the
        /// same count.
        /// </summary>
        public byte[] 				         m_btTenor ;                //[21]    For "Bond" and "MM" Instrument Type
        /// <summary>
        /// Created once in the constructor. CopyFrom overwrites its four members in place and never
        /// replaces the object.
        /// </summary>
        public CTickerPlantTullettOHLC       m_objTickerPlantTullettOHLC ;

        /// <summary>
        /// Allocates every owned object and buffer up front, so CopyFrom and any decoder can write
        /// into them without null checks. Buffer sizes are the length constants plus one, for
        /// example description 100 + 1 = 101 and short source name 6 + 1 = 7, matching the
        /// bracketed sizes in the field comments. The integer fields start at zero.
        /// </summary>
        public CTickerPlantTullettFOREXTouchline()
        {
		    // The header must exist before GetInstrumentType or CopyFrom is called, because both
		    // dereference it.
		    m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader() ;
			m_objTickerPlantTullettOHLC = new CTickerPlantTullettOHLC() ;

            // All seven buffers are sized here, and each Buffer.BlockCopy in CopyFrom uses the
            // same constant plus one, so the two must change together.
            m_btSymbol                  = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;
            m_btExchangeSymbol          = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;
            m_btDescription             = new byte[CTullettConstants.INFOFEED_TULLETT_DESCRIPTION_LEN + 1 ] ;
            m_btSourceName              = new byte[CTullettConstants.INFOFEED_TULLETT_SOURCE_NAME_LEN + 1 ] ;
            m_btShortSourceName         = new byte[CTullettConstants.INFOFEED_TULLETT_SHORT_SOURCE_NAME_LEN + 1 ] ;
            m_btISIN                    = new byte[CTullettConstants.INFOFEED_TULLETT_ISIN_LEN + 1 ] ;
            m_btTenor                   = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;

            return ;
        }

        /// <summary>
        /// Routing segment. It is the Tullett segment for every instance and does not depend on the
        /// header.
        /// </summary>
        public override int GetSegmentId()
        {
            return((int)CTickerPlantMsg.TerminalSegmentIdValues.TER_SEGMENT_TULLETT) ;
        }

        /// <summary>
        /// Returns the header's instrument type, so the result only means something after the
        /// header has been filled or copied.
        /// </summary>
        public override int GetInstrumentType()
        {
            return(m_objTickerPlantMsgHeader.m_nInstrumentType) ;
        }
        /// <summary>
        /// Fixed code 1 from InfoFeedTullettMsgCode. This separates this class from the
        /// money-market (2), bond (3) and FX option (6) touchlines, which share the same segment.
        /// </summary>
        public override int GetMsgCode()
        {
            return((int)CTullettConstants.InfoFeedTullettMsgCode.INFOFEED_TULLETT_FOREX_TOUCHLINE_MSG_CODE);
        }

        /// <summary>
        /// Deep-copies another forex touchline into this one. Scalars are copied by assignment, the
        /// OHLC values member by member, and each byte field with Buffer.BlockCopy into this
        /// instance's own array, so later changes to the source's arrays do not show here. The
        /// source must be non-null. If it is null or one of its arrays is too short, the call
        /// throws partway, and the fields assigned before that point are already overwritten.
        /// </summary>
        public void CopyFrom( CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline )
        {
		    // The header copy is delegated to the header's own CopyFrom, so this instance keeps
		    // its existing header object.
		    m_objTickerPlantMsgHeader.CopyFrom( f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader ) ;
		    m_nAskRate           	             = f_objTickerPlantTullettFOREXTouchline.m_nAskRate ;
		    m_nBidRate           	             = f_objTickerPlantTullettFOREXTouchline.m_nBidRate ;
		    m_nCityCode           	             = f_objTickerPlantTullettFOREXTouchline.m_nCityCode ;
		    m_nContributorCode     		         = f_objTickerPlantTullettFOREXTouchline.m_nContributorCode ;
		    m_nFTCode                            = f_objTickerPlantTullettFOREXTouchline.m_nFTCode ;
		    m_nLastTradedRate           	     = f_objTickerPlantTullettFOREXTouchline.m_nLastTradedRate ;
		    m_nLastTradedTime           	     = f_objTickerPlantTullettFOREXTouchline.m_nLastTradedTime ;
		    m_nNetChange           		         = f_objTickerPlantTullettFOREXTouchline.m_nNetChange ; ;
		    m_nPercentNetChange           	     = f_objTickerPlantTullettFOREXTouchline.m_nPercentNetChange ;
		    m_nPreviousCloseRate           	     = f_objTickerPlantTullettFOREXTouchline.m_nPreviousCloseRate ;
		    m_nPriceMultiplier                   = f_objTickerPlantTullettFOREXTouchline.m_nPriceMultiplier ;
		    m_nRegionCode           	         = f_objTickerPlantTullettFOREXTouchline.m_nRegionCode ;
		    // The OHLC is copied value by value rather than by assigning the reference, so each
		    // message keeps its own OHLC object.
		    m_objTickerPlantTullettOHLC.m_nOpenRate          = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate ;
		    m_objTickerPlantTullettOHLC.m_nHighRate          = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nHighRate ;
		    m_objTickerPlantTullettOHLC.m_nLowRate           = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nLowRate ;
		    m_objTickerPlantTullettOHLC.m_nCloseRate         = f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate ;

   		    // Byte counts come from the length constants, not from the source array lengths. With
   		    // SYMBOL_LEN 20 this copies 21 bytes, the whole destination buffer, so no bytes from
   		    // an earlier, longer symbol survive.
   		    Buffer.BlockCopy( f_objTickerPlantTullettFOREXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettFOREXTouchline.m_btSymbol, 0, m_btSymbol, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettFOREXTouchline.m_btDescription, 0, m_btDescription, 0, CTullettConstants.INFOFEED_TULLETT_DESCRIPTION_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettFOREXTouchline.m_btSourceName, 0, m_btSourceName, 0, CTullettConstants.INFOFEED_TULLETT_SOURCE_NAME_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettFOREXTouchline.m_btShortSourceName, 0, m_btShortSourceName, 0, CTullettConstants.INFOFEED_TULLETT_SHORT_SOURCE_NAME_LEN + 1 ) ;
   		    // ISIN copies 20 + 1 = 21 bytes, the full allocated size on both sides.
   		    Buffer.BlockCopy( f_objTickerPlantTullettFOREXTouchline.m_btISIN, 0, m_btISIN, 0, CTullettConstants.INFOFEED_TULLETT_ISIN_LEN + 1 ) ;

  		    // Coupon and dates are plain int copies; the dates keep their YYYYMMDD packing.
  		    m_nCouponRate		  		         = f_objTickerPlantTullettFOREXTouchline.m_nCouponRate ;
  		    m_nListingDate		  		         = f_objTickerPlantTullettFOREXTouchline.m_nListingDate ;
		    m_nMaturityDate		  		         = f_objTickerPlantTullettFOREXTouchline.m_nMaturityDate ;

   		    // Tenor uses the symbol length constant, matching its 21-byte allocation in the
   		    // constructor.
   		    Buffer.BlockCopy( f_objTickerPlantTullettFOREXTouchline.m_btTenor, 0, m_btTenor, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ) ;

            return ;
        }
    }

    /// <summary>
    /// Money-market touchline. It has the same rate, change, OHLC and reference fields as the forex
    /// touchline, and for routing it differs only by message code 2.
    /// </summary>
    public class CTickerPlantTullettMMTouchline : CGeneralMessage
    {
        /// <summary>
        /// This header is where GetInstrumentType reads the instrument type for this message.
        /// </summary>
        public CTickerPlantMsgHeader		 m_objTickerPlantMsgHeader ;
        public int                           m_nFTCode ;      //          This is unique across all symbols and Instrument Types 
        public byte[]                        m_btSymbol ;     //[21]      3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        public byte[]                        m_btExchangeSymbol ;       //[21]      3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        public int                           m_nContributorCode ;       //[4]
        public int                           m_nRegionCode ;            //[4]
        public int                           m_nCityCode ;              //[4]
        public short                         m_nPriceMultiplier ;       //[2]     Data Quote Divisor Numeric
        public int                           m_nBidRate ;               //[4]     In Terms Of Price Multiplier 
        public int                           m_nAskRate ;               //[4]     In Terms Of Price Multiplier 
        public int                           m_nPercentNetChange ;      //[4]     In Terms of Multiplier of 100 i.e. 1.10% -> 110
        public int                           m_nNetChange ;             //[4]     In Terms Of Price Multiplier 
        public int                           m_nLastTradedRate;          //[4]     In Terms Of Price Multiplier 
        public int                           m_nLastTradedTime;          //[4]     HH:MM Format ie 10:25 -> 1025
        public int                           m_nPreviousCloseRate;       //[4]     In Terms Of Price Multiplier 
        public byte[]                        m_btDescription;            //[101]
        public CTickerPlantTullettOHLC       m_objTickerPlantTullettOHLC ;
        public byte[] 				         m_btSourceName ;           //[101]   
        public byte[] 				         m_btShortSourceName ;      //[7]
        public byte[] 				         m_btISIN ;                 //[21]      For "Bond" Instrument Type
        public int 				             m_nCouponRate ;            //[4]       For "Bond" Instrument Type
        public int 				             m_nMaturityDate ;          //[4]       For "Bond", "MM" Instrument Type   ( YYYYMMDD Format)
        public int 				             m_nListingDate ;           //[4]       For "Bond" and "MM" Instrument Type ( YYYYMMDD Format)
        public byte[] 				         m_btTenor ;                //[21]      For "Bond" and "MM" Instrument Type

        /// <summary>
        /// Same allocation as the forex constructor: the header and OHLC objects plus seven byte
        /// buffers of length constant + 1, for example ISIN 20 + 1 = 21.
        /// </summary>
        public CTickerPlantTullettMMTouchline()
        {
		    m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader() ;
		    m_objTickerPlantTullettOHLC = new CTickerPlantTullettOHLC() ;

            m_btExchangeSymbol          = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;
            m_btSymbol                  = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;
            m_btDescription             = new byte[CTullettConstants.INFOFEED_TULLETT_DESCRIPTION_LEN + 1] ;
            m_btSourceName              = new byte[CTullettConstants.INFOFEED_TULLETT_SOURCE_NAME_LEN + 1 ] ;
            m_btShortSourceName         = new byte[CTullettConstants.INFOFEED_TULLETT_SHORT_SOURCE_NAME_LEN + 1 ] ;
            m_btISIN                    = new byte[CTullettConstants.INFOFEED_TULLETT_ISIN_LEN + 1 ] ;
            m_btTenor                   = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;

            return ;
        }

        /// <summary>
        /// Same fixed Tullett segment as every touchline type.
        /// </summary>
        public override int GetSegmentId()
        {
            return((int)CTickerPlantMsg.TerminalSegmentIdValues.TER_SEGMENT_TULLETT) ;
        }

        public override int GetInstrumentType()
        {
            return(m_objTickerPlantMsgHeader.m_nInstrumentType) ;
        }

        /// <summary>
        /// Returns code 2, INFOFEED_TULLETT_FOREX_MM_TOUCHLINE_MSG_CODE, the second member of
        /// InfoFeedTullettMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return((int)CTullettConstants.InfoFeedTullettMsgCode.INFOFEED_TULLETT_FOREX_MM_TOUCHLINE_MSG_CODE);
        }

        /// <summary>
        /// Copies another money-market touchline field for field, following the same rules as the
        /// forex version. This instance's buffers and OHLC are reused, the byte copies use fixed
        /// counts, and a null source or a short source array throws partway through.
        /// </summary>
        public void CopyFrom( CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline )
        {
		    m_objTickerPlantMsgHeader.CopyFrom( f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader ) ;
		    m_nAskRate           	             = f_objTickerPlantTullettMMTouchline.m_nAskRate ;
		    m_nBidRate           	             = f_objTickerPlantTullettMMTouchline.m_nBidRate ;
		    m_nCityCode           	             = f_objTickerPlantTullettMMTouchline.m_nCityCode ;
		    m_nContributorCode     		         = f_objTickerPlantTullettMMTouchline.m_nContributorCode ;
		    m_nFTCode                            = f_objTickerPlantTullettMMTouchline.m_nFTCode ;
		    m_nLastTradedRate           	     = f_objTickerPlantTullettMMTouchline.m_nLastTradedRate ;
		    m_nLastTradedTime           	     = f_objTickerPlantTullettMMTouchline.m_nLastTradedTime ;
		    m_nNetChange           		         = f_objTickerPlantTullettMMTouchline.m_nNetChange ;  ;
		    m_nPercentNetChange           	     = f_objTickerPlantTullettMMTouchline.m_nPercentNetChange ;
		    m_nPreviousCloseRate           	     = f_objTickerPlantTullettMMTouchline.m_nPreviousCloseRate ;
		    m_nPriceMultiplier                   = f_objTickerPlantTullettMMTouchline.m_nPriceMultiplier ;
		    m_nRegionCode           	         = f_objTickerPlantTullettMMTouchline.m_nRegionCode ;
		    // The four OHLC members are written into this instance's own OHLC object, which must
		    // still be the one the constructor created.
		    m_objTickerPlantTullettOHLC.m_nOpenRate          = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate ;
		    m_objTickerPlantTullettOHLC.m_nHighRate          = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nHighRate ;
		    m_objTickerPlantTullettOHLC.m_nLowRate           = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nLowRate ;
		    m_objTickerPlantTullettOHLC.m_nCloseRate         = f_objTickerPlantTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate ;

   		    // Each copy overwrites the full 21-byte destination, so leftover text from an earlier
   		    // longer value cannot remain.
   		    Buffer.BlockCopy( f_objTickerPlantTullettMMTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettMMTouchline.m_btSymbol, 0, m_btSymbol, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ) ;
   		    // Description copies 100 + 1 = 101 bytes.
   		    Buffer.BlockCopy( f_objTickerPlantTullettMMTouchline.m_btDescription, 0, m_btDescription, 0, CTullettConstants.INFOFEED_TULLETT_DESCRIPTION_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettMMTouchline.m_btSourceName, 0, m_btSourceName, 0, CTullettConstants.INFOFEED_TULLETT_SOURCE_NAME_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettMMTouchline.m_btShortSourceName, 0, m_btShortSourceName, 0, CTullettConstants.INFOFEED_TULLETT_SHORT_SOURCE_NAME_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettMMTouchline.m_btISIN, 0, m_btISIN, 0, CTullettConstants.INFOFEED_TULLETT_ISIN_LEN + 1 ) ;

  		    m_nCouponRate		  		         = f_objTickerPlantTullettMMTouchline.m_nCouponRate ;
  		    m_nListingDate		  		         = f_objTickerPlantTullettMMTouchline.m_nListingDate ;
		    m_nMaturityDate		  		         = f_objTickerPlantTullettMMTouchline.m_nMaturityDate ;

   		    // Tenor is copied last, after the coupon and dates; the order of these assignments
   		    // does not change the result.
   		    Buffer.BlockCopy( f_objTickerPlantTullettMMTouchline.m_btTenor, 0, m_btTenor, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ) ;

            return ;
        }
    }

    /// <summary>
    /// Bond touchline. It has the common rate fields plus yield data: a yield OHLC object and the
    /// last-trade, mid, bid, ask and previous-close yields, all held as hundredths.
    /// </summary>
    public class CTickerPlantTullettBondTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader         m_objTickerPlantMsgHeader ;
        public int                           m_nFTCode ;      //          This is unique across all symbols and Instrument Types 
        public byte[]                        m_btSymbol ;           //[21]      3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        public byte[]                        m_btExchangeSymbol ;    //[21]      3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        public int                           m_nContributorCode ;   //[4]
        public int                           m_nRegionCode ;         //[4]
        public int                           m_nCityCode ;            //[4]
        public short                         m_nPriceMultiplier ;    //[2]     Data Quote Divisor Numeric
        public int                           m_nBidRate ;            //[4]     In Terms of Price Multiplier
        public int                           m_nAskRate ;            //[4]     In Terms of Price Multiplier
        public int                           m_nPercentNetChange ;   //[4]     In Terms of Multiplier of 100 i.e. 1.10% -> 110
        public int                           m_nNetChange ;          //[4]     In Terms of Price Multiplier
        public int                           m_nLastTradedRate;      //[4]     In Terms Of Price Multiplier 
        public int                           m_nLastTradedTime;      //[4]     HH:MM Format ie 10:25 -> 1025
        public int                           m_nPreviousCloseRate;   //[4]     In Terms Of Price Multiplier 
        public byte[]                        m_btDescription;            //[101]
        public CTickerPlantTullettOHLC           m_objTickerPlantTullettOHLC ;
        /// <summary>
        /// A second owned OHLC object that holds yields instead of rates; only the bond touchline
        /// has one.
        /// </summary>
        public CTickerPlantTullettYieldOHLC      m_objTickerPlantTullettYieldOHLC ;
        public int                           m_nLastTradeYield;      //[4]     In Terms Multiplier of 100 
        /// <summary>
        /// The mid yield is carried as received; the class does not derive it from the bid and ask
        /// yields.
        /// </summary>
        public int                           m_nMidYield;            //[4]     In Terms Multiplier of 100 
        public int                           m_nBidYield;            //[4]     In Terms Multiplier of 100 
        public int                           m_nAskYield;            //[4]     In Terms Multiplier of 100 
        public int                           m_nPreviousCloseYield;  //[4]     In Terms Multiplier of 100
        public byte[] 				         m_btSourceName ;        //[101]   
        public byte[] 				         m_btShortSourceName ;   //[7]
        public byte[] 				         m_btISIN ;              //[21]      For "Bond" Instrument Type
        public int 				             m_nCouponRate ;         //[4]       For "Bond" Instrument Type
        public int 				             m_nMaturityDate ;       //[4]       For "Bond", "MM" Instrument Type   ( YYYYMMDD Format)
        public int 				             m_nListingDate ;        //[4]       For "Bond" and "MM" Instrument Type ( YYYYMMDD Format)
        public byte[] 				         m_btTenor ;             //[21]      For "Bond" and "MM" Instrument Type

        /// <summary>
        /// Allocates three owned objects (header, rate OHLC and yield OHLC) before the seven byte
        /// buffers, so CopyFrom can write into all of them.
        /// </summary>
        public CTickerPlantTullettBondTouchline()
        {
		    m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader() ;
		    m_objTickerPlantTullettOHLC = new CTickerPlantTullettOHLC() ;
			m_objTickerPlantTullettYieldOHLC = new CTickerPlantTullettYieldOHLC() ;

            m_btExchangeSymbol          = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;
            m_btSymbol                  = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;
            m_btDescription             = new byte[CTullettConstants.INFOFEED_TULLETT_DESCRIPTION_LEN + 1] ;
            m_btSourceName              = new byte[CTullettConstants.INFOFEED_TULLETT_SOURCE_NAME_LEN + 1 ] ;
            m_btShortSourceName         = new byte[CTullettConstants.INFOFEED_TULLETT_SHORT_SOURCE_NAME_LEN + 1 ] ;
            m_btISIN                    = new byte[CTullettConstants.INFOFEED_TULLETT_ISIN_LEN + 1 ] ;
            m_btTenor                   = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;

            return ;
        }
        /// <summary>
        /// Fixed Tullett segment, as for the other touchlines.
        /// </summary>
        public override int GetSegmentId()
        {
            return((int)CTickerPlantMsg.TerminalSegmentIdValues.TER_SEGMENT_TULLETT) ;
        }
        public override int GetInstrumentType()
        {
            return(m_objTickerPlantMsgHeader.m_nInstrumentType) ;
        }
        public override int GetMsgCode()
        {
            // Returns code 3, INFOFEED_TULLETT_FOREX_BOND_TOUCHLINE_MSG_CODE.
            return((int)CTullettConstants.InfoFeedTullettMsgCode.INFOFEED_TULLETT_FOREX_BOND_TOUCHLINE_MSG_CODE);
        }

        /// <summary>
        /// Copies another bond touchline, including the yield OHLC and the five yield scalars that
        /// the other touchline types lack. Buffers and owned objects are reused, as in the other
        /// CopyFrom methods.
        /// </summary>
        public void CopyFrom( CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline )
        {
		    m_objTickerPlantMsgHeader.CopyFrom( f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader ) ;
		    m_nAskRate           	             = f_objTickerPlantTullettBondTouchline.m_nAskRate ;
		    m_nBidRate           	             = f_objTickerPlantTullettBondTouchline.m_nBidRate ;
		    m_nCityCode           	             = f_objTickerPlantTullettBondTouchline.m_nCityCode ;
		    m_nContributorCode     		         = f_objTickerPlantTullettBondTouchline.m_nContributorCode ;
		    m_nFTCode                            = f_objTickerPlantTullettBondTouchline.m_nFTCode ;
		    m_nLastTradedRate           	     = f_objTickerPlantTullettBondTouchline.m_nLastTradedRate ;
		    m_nLastTradedTime           	     = f_objTickerPlantTullettBondTouchline.m_nLastTradedTime ;
		    m_nNetChange           		         = f_objTickerPlantTullettBondTouchline.m_nNetChange ;
		    m_nPercentNetChange           	     = f_objTickerPlantTullettBondTouchline.m_nPercentNetChange ;
		    m_nPreviousCloseRate        	     = f_objTickerPlantTullettBondTouchline.m_nPreviousCloseRate ;
		    m_nPriceMultiplier                   = f_objTickerPlantTullettBondTouchline.m_nPriceMultiplier ;
		    m_nRegionCode           	         = f_objTickerPlantTullettBondTouchline.m_nRegionCode ;
		    m_objTickerPlantTullettOHLC.m_nOpenRate          = f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate ;
		    m_objTickerPlantTullettOHLC.m_nHighRate          = f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nHighRate ;
		    m_objTickerPlantTullettOHLC.m_nLowRate           = f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nLowRate ;
		    m_objTickerPlantTullettOHLC.m_nCloseRate         = f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate ;
   	        // The yield OHLC is copied member by member into this instance's own object, like the
   	        // rate OHLC above.
   	        m_objTickerPlantTullettYieldOHLC.m_nOpenYield    = f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nOpenYield ;
   	        m_objTickerPlantTullettYieldOHLC.m_nHighYield    = f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nHighYield ;
   	        m_objTickerPlantTullettYieldOHLC.m_nLowYield     = f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nLowYield ;
   	        m_objTickerPlantTullettYieldOHLC.m_nCloseYield   = f_objTickerPlantTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nCloseYield ;

		    // Yield scalars are plain int assignments, so a yield of 6.53 travels as 653
		    // unchanged.
		    m_nLastTradeYield	    	         = f_objTickerPlantTullettBondTouchline.m_nLastTradeYield ;
		    m_nAskYield	            	         = f_objTickerPlantTullettBondTouchline.m_nAskYield ;
		    m_nBidYield	            	         = f_objTickerPlantTullettBondTouchline.m_nBidYield ;
		    m_nMidYield	            	         = f_objTickerPlantTullettBondTouchline.m_nMidYield ;
		    m_nPreviousCloseYield	             = f_objTickerPlantTullettBondTouchline.m_nPreviousCloseYield ;

   		    Buffer.BlockCopy( f_objTickerPlantTullettBondTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettBondTouchline.m_btSymbol, 0, m_btSymbol, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettBondTouchline.m_btDescription, 0, m_btDescription, 0, CTullettConstants.INFOFEED_TULLETT_DESCRIPTION_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettBondTouchline.m_btSourceName, 0, m_btSourceName, 0, CTullettConstants.INFOFEED_TULLETT_SOURCE_NAME_LEN + 1 ) ;
   		    Buffer.BlockCopy( f_objTickerPlantTullettBondTouchline.m_btShortSourceName, 0, m_btShortSourceName, 0, CTullettConstants.INFOFEED_TULLETT_SHORT_SOURCE_NAME_LEN + 1 ) ;
   		    // ISIN is 20 + 1 = 21 bytes on both sides.
   		    Buffer.BlockCopy( f_objTickerPlantTullettBondTouchline.m_btISIN, 0, m_btISIN, 0, CTullettConstants.INFOFEED_TULLETT_ISIN_LEN + 1 ) ;

  		    m_nCouponRate		  		         = f_objTickerPlantTullettBondTouchline.m_nCouponRate ;
  		    m_nListingDate		  		         = f_objTickerPlantTullettBondTouchline.m_nListingDate ;
		    m_nMaturityDate		  		         = f_objTickerPlantTullettBondTouchline.m_nMaturityDate ;

   		    Buffer.BlockCopy( f_objTickerPlantTullettBondTouchline.m_btTenor, 0, m_btTenor, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ) ;

            return ;
        }
    }
    
    /// <summary>
    /// FX option touchline. It has the same field set as the money-market touchline, with the ISIN,
    /// coupon, date and tenor fields marked for the option type, and its message code is 6.
    /// </summary>
    public class CTickerPlantTullettFXOptionTouchline : CGeneralMessage
    {
        /// <summary>
        /// GetInstrumentType reads its value from this header.
        /// </summary>
        public CTickerPlantMsgHeader         m_objTickerPlantMsgHeader;
        public int                           m_nFTCode;      //          This is unique across all symbols and Instrument Types 
        public byte[]                        m_btSymbol;     //[21]      3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        public byte[]                        m_btExchangeSymbol;   //[21]  3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        public int                           m_nContributorCode;   //[4]
        public int                           m_nRegionCode;        //[4]
        public int                           m_nCityCode;          //[4]
        public short                         m_nPriceMultiplier;   //[2]     Data Quote Divisor Numeric
        public int                           m_nBidRate;           //[4]     In Terms of Price Multiplier
        public int                           m_nAskRate;           //[4]     In Terms of Price Multiplier
        public int                           m_nPercentNetChange;  //[4]     In Terms of Multiplier of 100 i.e. 1.10% -> 110
        public int                           m_nNetChange;         //[4]     In Terms of Price Multiplier
        public int                           m_nLastTradedRate;    //[4]     In Terms Of Price Multiplier 
        public int                           m_nLastTradedTime;    //[4]     HH:MM Format ie 10:25 -> 1025
        public int                           m_nPreviousCloseRate; //[4]     In Terms Of Price Multiplier 
        public byte[]                        m_btDescription;      //[101]
        /// <summary>
        /// This OHLC is owned by the message and reused by CopyFrom.
        /// </summary>
        public CTickerPlantTullettOHLC       m_objTickerPlantTullettOHLC;
        public byte[]                        m_btSourceName;       //[101]   
        public byte[]                        m_btShortSourceName;  //[7]
        public byte[]                        m_btISIN;             //[21]      For "Option" Instrument Type
        public int                           m_nCouponRate;        //[4]       For "Option" Instrument Type
        public int                           m_nMaturityDate;      //[4]       For "Option" Instrument Type   ( YYYYMMDD Format)
        public int                           m_nListingDate;       //[4]       For "Option" Instrument Type ( YYYYMMDD Format)
        public byte[]                        m_btTenor;            //[21]      For "Option" Instrument Type
        
        /// <summary>
        /// Builds the header and OHLC objects and the seven byte buffers, each sized to its length
        /// constant plus one, so that CopyFrom's fixed-count copies fit.
        /// </summary>
        public CTickerPlantTullettFXOptionTouchline()
        {
            m_objTickerPlantMsgHeader        = new CTickerPlantMsgHeader();
            m_objTickerPlantTullettOHLC      = new CTickerPlantTullettOHLC();
            
            m_btExchangeSymbol                  = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1];
            m_btSymbol                          = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1];
            m_btDescription                     = new byte[CTullettConstants.INFOFEED_TULLETT_DESCRIPTION_LEN + 1];
            m_btSourceName                      = new byte[CTullettConstants.INFOFEED_TULLETT_SOURCE_NAME_LEN + 1];
            m_btShortSourceName                 = new byte[CTullettConstants.INFOFEED_TULLETT_SHORT_SOURCE_NAME_LEN + 1];
            m_btISIN                            = new byte[CTullettConstants.INFOFEED_TULLETT_ISIN_LEN + 1];
            m_btTenor                           = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1];
            
            return;
        }
        
        /// <summary>
        /// Fixed Tullett segment for every instance.
        /// </summary>
        public override int GetSegmentId()
        {
            return ((int)CTickerPlantMsg.TerminalSegmentIdValues.TER_SEGMENT_TULLETT);
        }
        
        public override int GetInstrumentType()
        {
            return (m_objTickerPlantMsgHeader.m_nInstrumentType);
        }
        
        public override int GetMsgCode()
        {
            // Returns code 6, because the enum places SCRIP_MASTER at 4 and SYMBOL_RESET at 5
            // before FX_OPTION_TOUCHLINE when counting on from 1.
            return ((int)CTullettConstants.InfoFeedTullettMsgCode.INFOFEED_TULLETT_FX_OPTION_TOUCHLINE_MSG_CODE);
        }
        
        /// <summary>
        /// Copies another FX option touchline into this one's existing objects and buffers. The
        /// source must be non-null and hold arrays at least as long as the fixed copy counts.
        /// </summary>
        public void CopyFrom(CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader);
            m_nAskRate                               = f_objTickerPlantTullettFXOptionTouchline.m_nAskRate;
            m_nBidRate                               = f_objTickerPlantTullettFXOptionTouchline.m_nBidRate;
            m_nCityCode                              = f_objTickerPlantTullettFXOptionTouchline.m_nCityCode;
            m_nContributorCode                       = f_objTickerPlantTullettFXOptionTouchline.m_nContributorCode;
            m_nFTCode                                = f_objTickerPlantTullettFXOptionTouchline.m_nFTCode;
            m_nLastTradedRate                        = f_objTickerPlantTullettFXOptionTouchline.m_nLastTradedRate;
            m_nLastTradedTime                        = f_objTickerPlantTullettFXOptionTouchline.m_nLastTradedTime;
            m_nNetChange                             = f_objTickerPlantTullettFXOptionTouchline.m_nNetChange;
            m_nPercentNetChange                      = f_objTickerPlantTullettFXOptionTouchline.m_nPercentNetChange;
            m_nPreviousCloseRate                     = f_objTickerPlantTullettFXOptionTouchline.m_nPreviousCloseRate;
            m_nPriceMultiplier                       = f_objTickerPlantTullettFXOptionTouchline.m_nPriceMultiplier;
            m_nRegionCode                            = f_objTickerPlantTullettFXOptionTouchline.m_nRegionCode;
            // The OHLC values are copied by value, so the two messages keep separate OHLC objects.
            m_objTickerPlantTullettOHLC.m_nOpenRate  = f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate;
            m_objTickerPlantTullettOHLC.m_nHighRate  = f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nHighRate;
            m_objTickerPlantTullettOHLC.m_nLowRate   = f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nLowRate;
            m_objTickerPlantTullettOHLC.m_nCloseRate = f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
            
            // Buffer.BlockCopy raises ArgumentException if the source array is shorter than the
            // count, so both instances need buffers at least the size this class's constructor
            // allocates.
            Buffer.BlockCopy(f_objTickerPlantTullettFXOptionTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantTullettFXOptionTouchline.m_btSymbol, 0, m_btSymbol, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantTullettFXOptionTouchline.m_btDescription, 0, m_btDescription, 0, CTullettConstants.INFOFEED_TULLETT_DESCRIPTION_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantTullettFXOptionTouchline.m_btSourceName, 0, m_btSourceName, 0, CTullettConstants.INFOFEED_TULLETT_SOURCE_NAME_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantTullettFXOptionTouchline.m_btShortSourceName, 0, m_btShortSourceName, 0, CTullettConstants.INFOFEED_TULLETT_SHORT_SOURCE_NAME_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantTullettFXOptionTouchline.m_btISIN, 0, m_btISIN, 0, CTullettConstants.INFOFEED_TULLETT_ISIN_LEN + 1);
            
            // The coupon rate and the YYYYMMDD dates are copied unchanged.
            m_nCouponRate    = f_objTickerPlantTullettFXOptionTouchline.m_nCouponRate;
            m_nListingDate   = f_objTickerPlantTullettFXOptionTouchline.m_nListingDate;
            m_nMaturityDate  = f_objTickerPlantTullettFXOptionTouchline.m_nMaturityDate;
            
            // The tenor buffer is 21 bytes, sized from the symbol length constant.
            Buffer.BlockCopy(f_objTickerPlantTullettFXOptionTouchline.m_btTenor, 0, m_btTenor, 0, CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1);
            
            return;
        }
	}
}
