/*
 * Holds MCX SE ticker-plant messages in memory: a debt scrip record made of a common message
 * header plus a scrip detail, an equity touchline snapshot that derives from CGeneralMessage, and
 * the indicator type/value pair the touchline carries up to 50 of. Each constructor allocates its
 * nested objects and fixed-size byte arrays up front. CopyFrom then overwrites the destination in
 * place: scalars are assigned and byte fields are filled with Buffer.BlockCopy using fixed counts.
 * Afterwards the destination shares no array or nested object with the source for any field that
 * is copied. The fixed counts and the constructor sizes must stay in step, or the copy throws.
 */
using System;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Pairs the common message header with a debt scrip detail. Both are created in the
    /// constructor, so CopyFrom can write into them without null checks on the destination.
    /// </summary>
    public class CTickerPlantMCXSEDEBTScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantMCXSEDEBTScripDetail m_objScripDetail;
        public CTickerPlantMCXSEDEBTScripInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objScripDetail = new CTickerPlantMCXSEDEBTScripDetail();
            
        }
        /// <summary>
        /// Copies the header scalars and the 12 version bytes, then every scrip detail scalar and
        /// byte field, into this instance's existing objects. Nothing is cleared first, so any
        /// field left out of this list keeps the destination's old value. The source must not be
        /// null. Buffer.BlockCopy throws ArgumentNullException if either array is null, and
        /// ArgumentException if either array is shorter than the count.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEDEBTScripInfo f_objTickerPlantMCXSEDEBTScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId ;
            m_objTickerPlantMsgHeader.m_nInstrumentType  = f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType ;
            m_objTickerPlantMsgHeader.m_nMsgCode  = f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode ;
            m_objTickerPlantMsgHeader.m_nMsgCategory  = f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory ;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp  = f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp ;
            
            // The fixed count of 12 requires the header's version array to hold at least 12 bytes
            // on both sides. That array comes from the header class, not from this one.
            Buffer.BlockCopy( f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantMsgHeader.m_nMsgLength  = f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength ;
            m_objScripDetail.m_nBasePrice  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nBasePrice ;
            m_objScripDetail.m_nDecimalLocator  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nDecimalLocator ;
            m_objScripDetail.m_nFaceValue  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFaceValue ;
            m_objScripDetail.m_nFTCode  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFTCode ;
            m_objScripDetail.m_nGeneralDenominator  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nGeneralDenominator ;
            m_objScripDetail.m_nGeneralNumerator  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nGeneralNumerator ;
            m_objScripDetail.m_nLastModifiedDate  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLastModifiedDate ;
            m_objScripDetail.m_nLastUpdateTime  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLastUpdateTime ;
            m_objScripDetail.m_nLotDenominator  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotDenominator ;
            m_objScripDetail.m_nLotNumerator  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotNumerator ;
            m_objScripDetail.m_nLotSize  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotSize ;
            m_objScripDetail.m_nLowerDailyPriceRange  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLowerDailyPriceRange ;
            m_objScripDetail.m_nExchangeInstrumentType  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nExchangeInstrumentType ;
            m_objScripDetail.m_nMinimumLot  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMinimumLot ;
            m_objScripDetail.m_nPermitTrading  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPermitTrading ;
            m_objScripDetail.m_nPriceDenominator  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPriceDenominator ;
            m_objScripDetail.m_nPriceQuoteQuantity  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPriceQuoteQuantity ;
            m_objScripDetail.m_nProductStartDate  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nProductStartDate ;
            m_objScripDetail.m_nTermsofDailyPriceRange  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange ;
            m_objScripDetail.m_nTickSize  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTickSize ;
            m_objScripDetail.m_nTrade2TradeIndicator  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTrade2TradeIndicator ;
            m_objScripDetail.m_nUnderlyingUniqueIdentifier  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier ;
            m_objScripDetail.m_nUniqueInstrumentIdentifier  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUniqueInstrumentIdentifier ;
            m_objScripDetail.m_nUpperDailyPriceRange  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUpperDailyPriceRange ;
            m_objScripDetail.m_nMaturityDate  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate ;
            m_objScripDetail.m_nExchangeSegmentId  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nExchangeSegmentId ;
            m_objScripDetail.m_nSettlementMethod  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nSettlementMethod ;
            m_objScripDetail.m_nMaximumSingleTransactionQuantity  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity ;
            m_objScripDetail.m_nMaximumSingleTransactionValue  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue ;
            m_objScripDetail.m_nBuySpecialMarginRate  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nBuySpecialMarginRate ;
            m_objScripDetail.m_nSellSpecialMarginRate  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nSellSpecialMarginRate ;
            m_objScripDetail.m_nInstrumentClass = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nInstrumentClass;
            m_objScripDetail.m_nFeedFlag = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFeedFlag;
           
            // Each byte field uses its own fixed count: 13, 26, 3, 21, 11, 101 or 2. The detail
            // arrays are allocated outside this class. If one grows, only the first N bytes are
            // copied and the rest keep the destination's old contents. If one shrinks below N, the
            // copy throws.
            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btCreditRating, 0, m_objScripDetail.m_btCreditRating, 0, 13);
            
            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objScripDetail.m_btInstrumentCode, 0, 13);
            Buffer.BlockCopy( f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objScripDetail.m_btInstrumentDescription, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentSeries, 0,m_objScripDetail.m_btInstrumentSeries, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btISINNumber, 0, m_objScripDetail.m_btISINNumber, 0, 13);

            Buffer.BlockCopy( f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0,m_objScripDetail.m_btPriceQuoteUnit , 0, 21);
            Buffer.BlockCopy( f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentName, 0,  m_objScripDetail.m_btInstrumentName, 0, 11);
            Buffer.BlockCopy( f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btNameofUnderlyingAsset, 0, m_objScripDetail.m_btNameofUnderlyingAsset, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btSpecification , 0,m_objScripDetail.m_btSpecification , 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentStatusFlag,0, m_objScripDetail.m_btInstrumentStatusFlag , 0, 2);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btUnderlyingAssetGroup , 0, m_objScripDetail.m_btUnderlyingAssetGroup, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btPlatFormType, 0,m_objScripDetail.m_btPlatFormType , 0, 101);

            Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btPlatFormDescription, 0, m_objScripDetail.m_btPlatFormDescription, 0, 101);
            m_objScripDetail.m_nRecordNo  = f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nRecordNo ;
        }
    }


    /// <summary>
    /// Touchline snapshot for one instrument. It holds identifiers, five bid and five ask levels,
    /// last trade, OHLC, day and previous-day statistics, fundamentals, circuit limits and an
    /// indicator block. The identity getters are overridden with fixed values.
    /// </summary>
    public class CTickerPlantMCXSEEQTouchline : TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public short m_nMarketType;
        public int m_nUniqueIdentifier;
        public byte[] m_btSymbol; //[13]
        public byte[] m_btSeries; //[3]
        public short m_nIndicativeFlag;
        public int  m_nReserved1;
        public int m_nReserved2;
        public byte[] m_btReserved3; //[3]
        /// <summary>
        /// Kept as a double and never applied to the int price fields here. Prices such as m_nLTP
        /// are therefore stored unscaled.
        /// </summary>
        public double m_nDecimalLocator;
        public CTickerPlantMCXSEBestBid[] m_objTickerPlantMCXSEBestBid; // [5];
        public CTickerPlantMCXSEBestAsk[] m_objTickerPlantMCXSEBestAsk; //[5];
        public int m_nLTP;
        public int m_nLTQ;
        /// <summary>
        /// Last trade time is kept as 31 raw bytes and is not parsed in this class.
        /// </summary>
        public byte[] m_btLTT; //[31];
        public int m_nATP;
        public int m_nTTQ;
        public int m_nReserved4;
        public CTickerPlantMCXSEOHLC m_objTickerPlantMCXSEOHLC;
        public double m_nValue;
        public byte[] m_btPQU;// [21];
        public double m_nQL;
        public int m_nPCP;
        public double m_nTBQ;
        public double m_nTSQ;
        public int m_nNumberOfTrades;
        public int m_nReserved5;
        public byte[] m_btInstrumentName;// [11];
        public byte[] m_btReserved6;//[11];
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public int m_nPrevOpen;
        public double m_nPrevValue;
        public double m_nPrevVolume;
        public int m_nEPSTTM;
        public double m_nNoOfShare;
        public int m_nBookValue;
        public double m_nNetSalesTTM;
        public int m_nFaceValue;
        public byte[] m_btISIN; //[13];
        public byte[] m_btCompanyName;//[101];
        public byte[] m_btSectorName;//[101];
        public int m_nLowerCircuitLimit;
        public int m_nUpperCircuitLimit;
        public byte[] m_btDescription;// [26];
        public int m_nPreviousToPreviousDayClose;
        public int m_nPrevATP;
        public int m_nPriceTick;
        public short m_nIndicatorType;
        public int m_nFrequency;
        public int m_nReferenceTimeStamp;
        /// <summary>
        /// Count that travels with the message. The indicator array is always 50 long, and neither
        /// the constructor nor CopyFrom uses this value to limit it.
        /// </summary>
        public int m_nNoOfRecords;
        public CTickerPlantMCXSEEQIndicatorValues[] m_objTickerPlantIndicatorValues;
       

        /// <summary>
        /// Allocates every nested object and array at the sizes that CopyFrom's fixed counts
        /// assume. Examples: symbol 13, LTT 31, PQU 21, company and sector names 101, five bid and
        /// five ask levels, and 50 indicator slots. Changing one size means changing the matching
        /// count in CopyFrom.
        /// </summary>
        public CTickerPlantMCXSEEQTouchline()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantMCXSEOHLC = new CTickerPlantMCXSEOHLC();   
            
            m_btSymbol = new byte[13];
            m_btSeries = new byte[3];
            m_btReserved3 = new byte[3];

            m_objTickerPlantMCXSEBestAsk = new CTickerPlantMCXSEBestAsk[5];
            // Each level slot gets its own instance so CopyFrom can assign fields by index. A null
            // slot would throw NullReferenceException there.
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantMCXSEBestAsk[i] = new CTickerPlantMCXSEBestAsk();
            }
            m_objTickerPlantMCXSEBestBid = new CTickerPlantMCXSEBestBid[5];
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantMCXSEBestBid[i] = new CTickerPlantMCXSEBestBid();
            }
            m_btLTT = new byte[31];
            m_btPQU = new byte[21];
            m_btInstrumentName = new byte[11];
            m_btReserved6 = new byte[11];
            m_btISIN = new byte[13];
            m_btCompanyName = new byte[101];
            m_btSectorName = new byte[101];
            m_btDescription = new byte[26];
            // All 50 slots are filled with empty instances, so a fresh touchline has 50 zero
            // entries and CopyFrom can index any slot safely.
            m_objTickerPlantIndicatorValues = new CTickerPlantMCXSEEQIndicatorValues[50];
            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantIndicatorValues[i] = new CTickerPlantMCXSEEQIndicatorValues();
            }
        }

        /// <summary>
        /// Returns the same enum value for every instance, whatever
        /// m_objTickerPlantMsgHeader.m_nSegmentId holds. A header copied in from elsewhere can
        /// therefore disagree with this getter.
        /// </summary>
        public override int GetSegmentId()
        {
            return ((int)TickerPlant_Common.enumTickerPlantSegmentId.TSI_MCXSE);
        }

        /// <summary>
        /// Fixed to the normal market type. The per-instance m_nMarketType field is not consulted.
        /// </summary>
        public override int GetInstrumentType()
        {
            return ((int)TickerPlant_Common.enumTickerPlantMCXEQSegmentMktType.TP_MKT_MCXSE_NORMAL);
        }

        /// <summary>
        /// Fixed touchline message code, independent of the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return ((int)TickerPlant_Common.enumTickerPlantMsgCode.TP_MCXSE_TOUCHLINE_MESSAGE);
        }

        /// <summary>
        /// Copies in place in this order: header, OHLC, scalars and byte fields, the bid and ask
        /// levels, then the indicator block. The source must be fully built, as the constructor
        /// does. The loops read 5 bid, 5 ask and 50 indicator entries from it, so a shorter array
        /// throws IndexOutOfRangeException and a null slot throws NullReferenceException.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSETouchline)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;

            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // Relies on both header version arrays holding at least 12 bytes.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // OHLC values are assigned into this instance's own OHLC object, so code that already
            // holds that reference sees the new rates.
            m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;

            m_nFTCode = f_objTickerPlantMCXSETouchline.m_nFTCode;
            m_nMarketType = f_objTickerPlantMCXSETouchline.m_nMarketType;
            m_nUniqueIdentifier = f_objTickerPlantMCXSETouchline.m_nUniqueIdentifier;
            // Byte fields are copied into the arrays allocated by the constructor rather than by
            // sharing references. A later change to the source's symbol bytes does not affect this
            // copy.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btSymbol, 0, m_btSymbol, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btSeries, 0, m_btSeries, 0, 3);
            m_nIndicativeFlag = f_objTickerPlantMCXSETouchline.m_nIndicativeFlag;
            m_nReserved1 = f_objTickerPlantMCXSETouchline.m_nReserved1;
            m_nReserved2 = f_objTickerPlantMCXSETouchline.m_nReserved2;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btReserved3, 0, m_btReserved3, 0, 3);
            m_nDecimalLocator = f_objTickerPlantMCXSETouchline.m_nDecimalLocator;

            // Each level is updated field by field inside the existing level objects. Any
            // reference to m_objTickerPlantMCXSEBestBid[i] held elsewhere therefore reflects the
            // new volume and rate.
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume;
                m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate;
            }

            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume;
                m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate;
            }

            m_nLTP = f_objTickerPlantMCXSETouchline.m_nLTP;
            m_nLTQ = f_objTickerPlantMCXSETouchline.m_nLTQ;

            // Exactly 31 bytes, matching the constructor size. Any text in LTT is copied byte for
            // byte with no trimming.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btLTT, 0, m_btLTT, 0, 31);
            m_nATP = f_objTickerPlantMCXSETouchline.m_nATP;
            m_nTTQ = f_objTickerPlantMCXSETouchline.m_nTTQ;
            m_nReserved4 = f_objTickerPlantMCXSETouchline.m_nReserved4;
            m_nValue = f_objTickerPlantMCXSETouchline.m_nValue;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btPQU, 0, m_btPQU, 0, 21);
            m_nQL = f_objTickerPlantMCXSETouchline.m_nQL;
            m_nPCP = f_objTickerPlantMCXSETouchline.m_nPCP;
            m_nTBQ = f_objTickerPlantMCXSETouchline.m_nTBQ;
            m_nTSQ = f_objTickerPlantMCXSETouchline.m_nTSQ;
            m_nNumberOfTrades = f_objTickerPlantMCXSETouchline.m_nNumberOfTrades;
            m_nReserved5 = f_objTickerPlantMCXSETouchline.m_nReserved5;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 11);
            // Reserved bytes are copied as well. After the call, every byte field listed here
            // matches the source.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btReserved6, 0, m_btReserved6, 0, 11); 
            
            m_nWeek52HighPrice = f_objTickerPlantMCXSETouchline.m_nWeek52HighPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSETouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowPrice = f_objTickerPlantMCXSETouchline.m_nWeek52LowPrice;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSETouchline.m_nWeek52LowMsgTimeStamp;
            m_nPrevHigh = f_objTickerPlantMCXSETouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantMCXSETouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantMCXSETouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantMCXSETouchline.m_nPrevValue;
            m_nPrevVolume = f_objTickerPlantMCXSETouchline.m_nPrevVolume;
            m_nEPSTTM = f_objTickerPlantMCXSETouchline.m_nEPSTTM;
            m_nBookValue = f_objTickerPlantMCXSETouchline.m_nBookValue;
            m_nNetSalesTTM = f_objTickerPlantMCXSETouchline.m_nNetSalesTTM;
            m_nNoOfShare = f_objTickerPlantMCXSETouchline.m_nNoOfShare;
            m_nFaceValue = f_objTickerPlantMCXSETouchline.m_nFaceValue;
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btISIN, 0, m_btISIN, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btCompanyName, 0, m_btCompanyName, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btSectorName, 0, m_btSectorName, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btDescription, 0, m_btDescription, 0, 26);
            
            
            // Circuit limits are copied as given. Nothing here checks that the lower limit is at
            // or below the upper one.
            m_nLowerCircuitLimit = f_objTickerPlantMCXSETouchline.m_nLowerCircuitLimit;
            m_nUpperCircuitLimit = f_objTickerPlantMCXSETouchline.m_nUpperCircuitLimit;
            
            m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayClose;
            m_nPrevATP = f_objTickerPlantMCXSETouchline.m_nPrevATP;
            m_nPriceTick = f_objTickerPlantMCXSETouchline.m_nPriceTick;
            m_nIndicatorType = f_objTickerPlantMCXSETouchline.m_nIndicatorType;
            m_nFrequency = f_objTickerPlantMCXSETouchline.m_nFrequency;

            // The record count is copied, but it does not change how many indicator slots the loop
            // below copies.
            m_nNoOfRecords = f_objTickerPlantMCXSETouchline.m_nNoOfRecords;
            m_nReferenceTimeStamp = f_objTickerPlantMCXSETouchline.m_nReferenceTimeStamp;
            
            // Copies all 50 slots regardless of m_nNoOfRecords. For example, with m_nNoOfRecords =
            // 3, slots 3 to 49 are still overwritten with whatever the source holds there.
            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
            }
        }

      
    }

    /// <summary>
    /// One indicator entry: a short type code and a double value. It is a plain holder with public
    /// fields.
    /// </summary>
    public class CTickerPlantMCXSEEQIndicatorValues
    {
        public short m_nIndicatorType;
        public double m_nIndicatorValues;

        /// <summary>
        /// Both fields start at 0 and 0.0 until they are assigned, for example by the touchline's
        /// CopyFrom.
        /// </summary>
        public CTickerPlantMCXSEEQIndicatorValues()
        {
          
        }
    }
    
}
