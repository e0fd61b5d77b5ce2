using System;

namespace TickerPlant_Tullett
{
    /// <summary>
    /// Instrument master record describing one symbol. No price fields are carried. Every text
    /// field is allocated at its length plus one terminator byte.
    /// </summary>
    public class CTickerPlantTullettScripDetail
    {
        public int                              m_nFTCode ;                    //          This is unique across all symbols and Instrument Types 
        public byte[]                           m_btSymbol ;                   //[21]      3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        public byte[]                           m_btExchangeSymbol ;     //[21]    3 Char INR, EUR i.e CurrencyCode(12 Char) GBP/USD
        /// <summary>
        /// Allocated from the description length, 51 bytes, rather than the 2-byte group code
        /// length.
        /// </summary>
        public byte[]                           m_btMarketGroup ;              //[51]      Spot, Forward
        public byte[]                           m_btMarketGroupDescription ;   //[51]      Spot, Forward
        public byte[]                           m_btInstrumentCode ;           //[4]       "F" for Forward, "S" for "Spot", "M" Mid Market, "P" for points
        public byte[]                           m_btInstrumentCodeDescription ;     //[101]   "F" for Forward, "S" for "Spot", "M" Mid Market, "P" for points
        public byte[]                           m_btStub ;              //[6]         5 Char : Comment : i.e. INRFOR30, 1WTOR, 1MTOR, 1YTOR, O/N, T/N, etc
        public byte[]                           m_btStubDescription ;   //[101]
        public byte[]                           m_btCurrencyCode ;      //[4]       3 Char : Comment : i.e. INR, GBP, USD
        public byte[]                           m_btCurrencyCodeDescription ;  //[51]
        public byte[]                           m_btCountryCode ;             //[3]    2 Char
        public byte[]                           m_btCountryCodeDescription ;  //[51]
        public byte[]                           m_btBasisCode ;               //[11]
        public byte[]                           m_btBasisCodeDescription ;    //[51]
        public byte[]                           m_btProductCode ;             //[51]
        public byte[]                           m_btLongDescription ;         //[101]
        public byte[]                           m_btShortDescription ;         //[51]
        public byte[]                           m_btISIN ;                     //[21]      For "Option" Instrument Type
        public int                              m_nCouponRate ;                //[4]       For "OPtion" Instrument Type
        public int                              m_nMaturityDate ;              //[4]       For "OPtion" Instrument Type   ( YYYYMMDD Format)
        public int                              m_nSettlementDate ;            //[4]
        public int                              m_nListingDate ;               //[4]       For "Option" Instrument Type ( YYYYMMDD Format)
        public byte[]                           m_btTenor ;                    //[21]      For "Option" Instrument Type
        public byte[]                           m_btRatings ;                  //[51]      For "OPtion" Instrument Type
        /// <summary>
        /// Divisor for every scaled rate of this instrument. With 100000, a rate of 151515 reads as
        /// 1.51515.
        /// </summary>
        public short                            m_nPriceMultiplier ;           //[2]       Data Quote Divisor Numeric
        public int                              m_nConversionMultiplier ;      //[4]
        public int                              m_nFaceValue ;                 //[4]       
        /// <summary>
        /// A long is used because issue capital can exceed the int range.
        /// </summary>
        public long                             m_nIssueCapital ;              //[8]       
        public int                              m_nCreationTime ;              //[4]       HH:MM Format ie 10:25 -> 1025
        public int                              m_nLastUpdateTime ;            //[4]       HH:MM Format ie 10:25 -> 1025
        /// <summary>
        /// 0 marks a deleted record, so consumers should drop the symbol rather than update it.
        /// </summary>
        public short                            m_nUpdateFlag ;                //[2]       1 : Data Updated, 0 : Data Deleted
        public short                            m_nRealTimeProcessFlag ;       //[2]       1 : RealTime Process Table, 0 : Non Realtime Process Table
        public int                              m_nRecordNo ;                  //[4]       Index Updation 
        
        /// <summary>
        /// Only byte arrays are allocated here. Numeric fields start at 0, which means update flag
        /// 0 (deleted) until they are set.
        /// </summary>
        public CTickerPlantTullettScripDetail()
        {
            m_btSymbol                  = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;
            m_btExchangeSymbol          = new byte[CTullettConstants.INFOFEED_TULLETT_SYMBOL_LEN + 1 ] ;
            m_btMarketGroup             = new byte[CTullettConstants.INFOFEED_TULLETT_MARKET_GROUP_DESCRIPTION_LEN + 1 ] ;
            m_btMarketGroupDescription  = new byte[CTullettConstants.INFOFEED_TULLETT_MARKET_GROUP_DESCRIPTION_LEN + 1 ] ;
            m_btInstrumentCode          = new byte[CTullettConstants.INFOFEED_TULLETT_INSTRUMENT_CODE_LEN + 1 ] ;
            m_btInstrumentCodeDescription = new byte[CTullettConstants.INFOFEED_TULLETT_INSTRUMENT_CODE_DESCRIPTION_LEN + 1 ] ;
            m_btStub                    = new byte[CTullettConstants.INFOFEED_TULLETT_STUB_LEN + 1 ] ;
            m_btStubDescription         = new byte[CTullettConstants.INFOFEED_TULLETT_STUB_DESCRIPTION_LEN + 1 ] ;
            m_btCurrencyCode            = new byte[CTullettConstants.INFOFEED_TULLETT_CURRENCY_CODE_LEN + 1 ] ;
            m_btCurrencyCodeDescription = new byte[CTullettConstants.INFOFEED_TULLETT_CURRENCY_CODE_DESCRIPTION_LEN + 1 ] ;
            m_btCountryCode             = new byte[CTullettConstants.INFOFEED_TULLETT_COUNTRY_CODE_LEN + 1 ] ;
            m_btCountryCodeDescription  = new byte[CTullettConstants.INFOFEED_TULLETT_COUNTRY_CODE_DESCRIPTION_LEN + 1 ] ;
            m_btBasisCode               = new byte[CTullettConstants.INFOFEED_TULLETT_BASIS_CODE_LEN + 1 ] ;
            m_btBasisCodeDescription    = new byte[CTullettConstants.INFOFEED_TULLETT_BASIS_CODE_DESCRIPTION_LEN + 1 ] ;
            m_btProductCode             = new byte[CTullettConstants.INFOFEED_TULLETT_PRODUCT_CODE_LEN + 1 ] ;
            m_btLongDescription         = new byte[CTullettConstants.INFOFEED_TULLETT_LONG_DESCRIPTION_LEN + 1 ] ;
            m_btShortDescription        = new byte[CTullettConstants.INFOFEED_TULLETT_SHORT_DESCRIPTION_LEN + 1] ;
            m_btISIN                    = new byte[CTullettConstants.INFOFEED_TULLETT_ISIN_LEN + 1 ] ;
            // The tenor length is used here, unlike the touchline messages, which size tenor from
            // the symbol length; both are 20.
            m_btTenor                   = new byte[CTullettConstants.INFOFEED_TULLETT_TENOR_LEN + 1 ] ;
            m_btRatings                 = new byte[CTullettConstants.INFOFEED_TULLETT_RATINGS_LEN + 1 ] ;
        }        
    }
}
