/*
 * Holds one instrument's market data in a wide set of public fields shared across many feed types,
 * with comment-marked groups for particular feeds and nested arrays for per-level buy and sell
 * quotes. The constructor allocates fixed-size byte buffers for text fields and the per-level
 * objects up front, so callers can copy into them without allocating. CopyFrom fills the common
 * fields from a BSE equity market picture. It copies the header and fixed-length symbol and group
 * bytes, builds a readable symbol line, casts prices and volumes, and derives net change,
 * percentage change, turnover and face value. Fields that CopyFrom does not touch keep whatever
 * value they held before the call.
 */
using System;
using System.Text;

using TickerPlant_Common;
using TickerPlant_BSE;

namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
        // For all TP
        public CTickerPlantMsgHeader    m_objLorvaDexMsgHeader;
        public int              m_nFTCode;
        public int              m_nFTCode2;
        /// <summary>
        /// The constructor gives this 151 bytes, but CopyFrom replaces the array with the ASCII
        /// bytes of the composed symbol text. After that call its length equals the length of that
        /// text and can be zero.
        /// </summary>
        public byte[]           m_btSymbolInfo;
        /// <summary>
        /// The constructor gives this 151 bytes, and CopyFrom writes only the first 13. Bytes past
        /// index 12 keep their earlier contents, which are zeros on a fresh object.
        /// </summary>
        public byte[]           m_btSymbol;
        public byte[]           m_btCompositeSymbol;
        /// <summary>
        /// The constructor gives this 26 bytes, and CopyFrom writes only the first 3.
        /// </summary>
        public byte[]           m_btGroupName;
        public byte[]           m_btSource;
        public int              m_nScripCode;
        public int              m_nOpenRate;
        public int              m_nHighRate;
        public int              m_nLowRate;
        public int              m_nCloseRate;
        public int              m_nNoOfTrades;
        public int              m_nTradedVolume;
        /// <summary>
        /// CopyFrom stores the source value as a long and then uses it as the base for
        /// m_nTotalTurnover.
        /// </summary>
        public long             m_nTradedValue;
        public double           m_nLastTradedQty;
        /// <summary>
        /// CopyFrom fills this from the OHLC close rate rather than from a separate last-trade
        /// value, so after that call it equals m_nCloseRate.
        /// </summary>
        public int              m_nLastTradeRate;
        public long             m_nTotalBuyQty;
        public long              m_nTotalSellQty;

        /// <summary>
        /// CopyFrom reads this as a character to choose how m_nTradedValue is scaled into
        /// m_nTotalTurnover: 'C', 'L' or any other value.
        /// </summary>
        public byte             m_btTradeValueFlag;
        public byte             m_btTrend;
        public int              m_nLowerCircuitLimit;
        public int              m_nUpperCircuitLimit;
        public int              m_nWeightedAverage;
        public long              m_nPreviousCloseRate;
        public long              m_nOpenInterest;
        /// <summary>
        /// CopyFrom sets this to close rate minus previous close rate, both read from the source. A
        /// close of 10500 and a previous close of 10000 give 500.
        /// </summary>
        public long              m_nNetChange;
        public long              m_nPercentageChange;
        public int              m_nInstrumentIdentifier;
        public int              m_nIdentifierOfTheUnderlying;
        public int              m_nContractExpiry;
        public double           m_nStrikePrice;

        public double           m_nStrikePrice2;
        public byte[]           m_btOptionType;
        public byte[]           m_btOptionType2;
        public byte[]           m_btLastTradedTime;
        public byte[]           m_btRateUnit;
        public int              m_nQuotationSize;
        public byte[]           m_btInstrument;
        public byte[]           m_btInstrument2;
        public byte             m_btCommodityStatus;
        public byte             m_btMarketType;
        public double           m_nPriceMultiplier;
        public double           m_nStrikePriceMultiplier;
        public int              m_nSpotPriceUpdateTimeStamp;

        // Only for LorvaDex_NSE
        public byte[]                       m_btExchangeSymbol;
        public byte[]                       m_btSeries;
        public byte                         m_btSecurityStatus;
        public int                          m_nSessionIndicator;
        public int                          m_nOnlineIndex;

        public int m_nExpiryDate;
        public int m_nExpiryDate2;
        public int m_nWeeklyHighRate;
        public int m_nWeeklyLowRate;
        public int m_nNumberOfScrips;
        public short m_nIndexCode;
        /// <summary>
        /// CopyFrom sets this to 1 on every call; no other value is assigned in this class.
        /// </summary>
        public int m_nMsgType;
        public int m_nYearlyHighRate;
        public int m_nYearlyLowRate;
        public int m_nContributorCode;
        public int m_nRegionCode;
        public int m_nCityCode;
        public int m_nLastTradedTime;
        public long m_nPercentNetChange;
        public int m_nLastUpdateTime; 
        public int m_nVWAP;
        public int m_nPreviousClosePrice;
        public int m_nContractType;
        public long m_nHighestCEOpenInterest;
        public long m_nHighestCEStrikePrice;
        public long m_nSecondHighestCEOpenInterest;
        public long m_nSecondHighestCEStrikePrice;
        public long m_nHighestPEOpenInterest;
        public long m_nHighestPEStrikePrice;
        public long m_nSecondHighestPEOpenInterest;
        public long m_nsecondHighestPEStrikePrice;

        // Only for LorvaDex_Corporate_Bond
        public byte[] m_btInstrumentIndicator;
        public byte[] m_btSettlementDate;
        public long m_nMaturityDate;
        public byte[] m_btBuySellIndicator;
        public byte[] m_btMBPType;
        public int m_nPriceQNo;
        public double m_nWeightedAvgYieldRate;
        public int m_nTotalBuyCount;
        public int m_nTotalSellCount;
        public byte m_btSymbolType;
        public byte[] m_btSettlementIndicator;
        public int m_nBuyCount;
        public byte[] m_btBookIndicator;
        public byte[] m_btMarketWatchType;
        public byte[] m_btInstrumentIssueFlag;
        public int m_nTradeSeqNo;
        public double m_nPreviousCloseYieldRate;
        public byte[] m_btISIN;
        public byte[] m_btDescriptor;
        public byte m_btMessageCode;
        public int m_nPrevCloseTradePrice;
        public int m_nPrevCloseTradeYield;
        public byte[] m_btInstrumentShortDescription;
        public double m_nLastTradePrice;
        public double m_nLastTradedYieldRate;
        public double m_nTotalSellYieldRate;
        public double m_nTotalBuyYieldRate;
        public double m_nTotalTradeQuantity;
        public int m_nTotalTradedCount;
        public double m_nTotalTradedValue;
        public double m_nWeighttedAverageTradePrice;
        public int m_nLastTradedTimeStamp;
        public byte[] m_btMarketTypes_CCIL;
        public double m_nTradedVolume_CCIL;
        public double m_nCCILNetChange;


        // Only for LorvaDex_CCIL
        public int m_nContractSeqNumber;
        public int m_nRateSerialNumber;
        public int m_nTotalLendQty;
        public int m_nTotalBorrowQty;
        public int m_nDealSeqNumber;
        public byte[] m_btBorrowLendIndicator;
        public byte[] m_btInstrumentIdentity;
        public byte[] m_btCBLOID;
        public byte[] m_btLendBorrowIndicator;
        public byte[] m_btTradingUnit;
        public byte[] m_btSeriesCode;
        public int m_nSettlementDays;
        public byte[] m_btRepoTerm;
        public int m_nIssueDate;
        public int m_nSettlementDay;
        public int m_nBestBuyOrderPrice;
        public int m_nBestBuyOrderQty;
        public int m_nBestSellOrderPrice;
        public int m_nBestSellOrderQty;
        public int m_nLastTradedPrice;
        public int m_nTotalTradedQty;
        public int m_nLastIPDate;
        public int m_nNextIPDate;
        public byte[] m_btIssueDesc;
        public byte[] m_btCouponFrequency;
        public byte[] m_btCreditRatings;
        public byte[] m_btCompanyName;
        public byte[] m_btTradeType;
        public int m_nSettlementDate;
        public int m_nConversionMultiplier;
        public double m_nCCILTradeSeqNumber;
        /// <summary>
        /// CopyFrom copies the source's weighted average here as well, so after that call this
        /// matches m_nWeightedAverage.
        /// </summary>
        public int m_nAverageTradedPrice;
        /// <summary>
        /// CopyFrom derives this from m_nTradedValue and m_btTradeValueFlag; it is never read from
        /// the source directly.
        /// </summary>
        public double m_nTotalTurnover;
        public double m_nBestBorrowCount;
        public double m_nBestBorrowOrderQuantity;
        public double m_nBestBorrowYieldRate;
        public double m_nBestLendCount;
        public double m_nBestLendOrderQuantity;
        public double m_nBestLendYieldRate;
        public double m_nBorrowingImpactCost;
        public byte[] m_btCCILSymbol;
        public double m_nLandingImpactCost;
        public double m_nLastYieldRate;
        public double m_nPreviousDayCloseYieldRate;
        public double m_nPreviousDayVolume;
        public double m_nPreviousDayWeightAverageYieldRate;



        // Only for NCX
        public int m_nAskPrice;
        public int m_nAskVolume;
        public int m_nAskYield;
        public int m_nBidPrice;
        public int m_nBidVolume;
        public int m_nBidYield;
        public int m_nLastTradedVolume;
        public int m_nLastTradeYield;
        public int m_nMidYield;
        public int m_nMsgSequenceNo;

        /// <summary>
        /// Holds five depth levels. The constructor creates each element so that CopyFrom can write
        /// into indices 0 to 4 without null checks.
        /// </summary>
        public CTickerPlantBestBuySell[] m_objBestBuySell;

        // Only for comtrack
        public CInfoFeedMCXBestBid[] m_objInfoFeedMCXBestBid;
        public CInfoFeedMCXBestAsk[] m_objInfoFeedMCXBestAsk;

        public CInfoFeedICEFuturesBestBidAsk m_objLorvaDexICEFuturesBestBidAsk;
        public CInfoFeedICEFuturesBestBidAsk[] m_objICEFuturesBestBidAsk;

        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int  m_nWeekClosePrice;
        public int  m_nWeekHighPrice;
        public int  m_nWeekLowPrice;
        public int  m_nMonthHighPrice;
        public int  m_nMonthLowPrice;
        public int  m_nWeek52HighPrice;
        public int  m_nWeek52LowPrice;
        public int  m_nWeek52HighYield;
        public int  m_nWeek52LowYield;
        public int  m_nLifeTimeHighPrice;
        public int  m_nLifeTimeHighYield;
        public int  m_nLifeTimeLowYield;
        public int  m_nLifeTimeLowPrice;
        
        public byte[] m_btPriceQuotationUnit;
        public int m_nMultipleFactor;
        public int m_nPrevSettlementPrice;
        public int m_nPrevTotalVolumeTraded;
        public int m_nBuyVolume;
        public int m_nSellVolume;
        public int m_nCouponRate;
        public byte[] m_btIndexName;
        public byte[] m_btTenor;
        public byte[] m_btSymbolDescription;
        
        // Only for MCXVSAT and NCDEX_VSAT
        public int m_nPrevOI;

        public byte[] m_btMCXSEDisplaySymbol;
        
        //LorvaDex_FIMMDA
        public byte[] m_btIssueName;
        public byte[] m_btIssueDescription;
        public byte[] m_btGeneralFeedTenor;
        public byte[] m_btDisplaySymbol;

        public byte[] m_btLongDescription;
        public int  m_nPreviousOpenInterest;
        public int  m_nPreviousDayOpenInterest;
        public byte[] m_btShortSymbol;

        // General Feed Data
        public double m_nPriceMultiplier_GeneralFeed;
        public int m_nNetChange_GeneralFeed;
        public double m_nPercentNetChange_GeneralFeed;

        /// <summary>
        /// CopyFrom sets this to the source face value divided by 100 and rounded to two places, so
        /// a raw 1000 becomes 10.00.
        /// </summary>
        public double m_nFaceValue;

        /// <summary>
        /// CopyFrom stores the source value after an int cast, so this double and m_nPrevLow hold
        /// whole numbers after that call.
        /// </summary>
        public double m_nPrevHigh;
        public double m_nPrevLow;
        public double m_nPrevHighYield;
        public double m_nPrevLowYield;
        public double m_nPrevOpenYield;
        public double m_nPrevCloseYield;

        public short m_nTPPrecision;


        //INSURANCE
        public byte[] m_btPolicyCode;
        public long   m_nBusinessTimeStamp;
        public int  m_nSessionID;
        public long m_nMarketStartTime;
        public long m_nMarketEndTime;

        //MUTUALFUND
        public byte[] m_btMutualFundName;
        public byte[] m_btSchemeName;
        public short m_nSchemeType;
        public short m_nSchemeCategory;
        public int m_nLaunchDate;
        public int m_nLastTradedDate;
        public byte[] m_btTPSchemeCode;
        public byte[] m_btSecurityDescr;

        //SPOT RATE - CCIL
        public byte[] m_btCCILInstrumentIdentifier;
        public byte[] m_btCCILREPOIndicator;
        public byte[] m_btCCILTenureIndifier;

        public int m_nAssetToken;
        public int m_nBuyDepth;
        public int m_nBuyWeightedAveragePrice;
        public int m_nSellWeightedAveragePrice;
        public int m_nSWeek52HighPrice; //To support LorvaDex_ECOIND

        public byte[] m_btProductCode;
        public int m_nSettlementPrice;
        public int m_nOpenYield;
        public int m_nHighYield;
        public int m_nLowYield;
        public int m_nCloseYield;

        public long m_nYiledNetChange;
        public double m_nYieldPercentNetChange;
        public int m_nEventForecast;
        public byte[] m_btEventCountryName;
        public byte[] m_btEventFrequencyName;
        public byte[] m_btEventUnitName;
        public byte[] m_btEventPeriodName;
        public int m_nEventHeaderId;

        //Added for FIMMDA
        public int m_nResidualDaysToMaturity;
        public int m_nWAP;
        public int m_nWAY;
        public int m_nSpreadOverGsec;
        public int m_nGSecBaseYield;
        public short m_nUpdateIndication;
        public int m_nEventTime;

        /// <summary>
        /// The constructor sets this to false, and CopyFrom leaves it unchanged.
        /// </summary>
        public bool m_bIsSnapShot;

        public byte[] m_btDCETickSize;
        public byte[] m_btDCETradingUnit;
        public byte[] m_btDCEPriceQuote;
        public byte[] m_btDeliveryUnit;
        public byte[] m_btQtyUnit;
        public int m_nDeliveryStartDate;
        public int m_nDeliveryEndDate;
        public int m_nTenderPeriodStartDate;
        public int m_nTenderPeriodEndDate;
        public byte[] m_btNameofUnderlying;

        //BSEINX (Index) Values
        public int m_nContractStartDate;
        public int m_nContractEndDate;
        

        public int m_nTickSize;
        public int m_nMarketLot;
        public double m_nIssuedCapital;
        public int m_nFreezePercent;
        public int m_nMinimumLotQuantity;
        public byte[] m_btUniqueIdentifier;
        public short m_nMarketType;
        public int m_nUniqueIdentifier;

        public short m_nIndicativeFlag;
        public double m_nDecimalLocator;
        public double m_nQL;
        public byte[] m_btInstrumentName;
        public double m_nValue;

        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public double m_nPrevValue;
        public double m_nPrevVolume;
        public int m_nEPSTTM;
        public double m_nNoOfShare;
        public int m_nBookValue;
        public double m_nNetSalesTTM;
        public double m_nTBQ;
        public double m_nTSQ;
        public byte[] m_btLTT;
        public int m_nUnderlyingUniqueIdentifier;
        public int m_nOrderBookId;
        public byte[] m_btUnderlyingUniqueIdentifier;

        // For DGCX.
        public byte[] m_btUniqueIdentifier_DGCX;

        // For NSECM
        public int m_nDivExDate;
        public int m_nDivRecordDate;
        public int m_nDivDeclaredDate;
        public int m_nLastFYDPS;
        public int m_nLastDPS;
        public byte[] m_btNextCorpType;
        public int m_nNextCorpDate;

        public int m_nNetProfitQ1;
        public int m_nNetProfitQ2;
        public int m_nNetProfitQ3;
        public int m_nNetProfitQ4;
        public int m_nPerGPMQ1;
        public int m_nPerGPMQ2;
        public int m_nPerGPMQ3;
        public int m_nPerGPMQ4;
        public int m_nPerNPMQ1;
        public int m_nPerNPMQ2;
        public int m_nPerNPMQ3;
        public int m_nPerNPMQ4;
        public int m_nNetSalesQ1;
        public int m_nNetSalesQ2;
        public int m_nNetSalesQ3;
        public int m_nNetSalesQ4;
        public int m_nEPSQ1;
        public int m_nEPSQ2;
        public int m_nEPSQ3;
        public int m_nEPSQ4;
        public int m_nPerSHPPromoter;
        public int m_nPerSHPInstitutions;
        public int m_nPerSHPMF;
        public int m_nPerSHPInsurance;
        public int m_nPerSHPGOI;
        public int m_nPerSHPFII;
        public int m_nPerSHPIndividual;
        public int m_nPerSHPCorporates;
        public int m_nPerSHPNRIOCB;
        public int m_nPerSHPFDI;
        public int m_nPerSHPCustodians;
        public int m_nPerSHPOther;
        public int m_nDivPayDate;

        public int m_nCalnWkOpenPrice;
        public int m_nCalnWkHighPrice;
        public int m_nCalnWkLowPrice;
        public int m_nCalnWkClosePrice;
        public int m_nMonthOpenPrice;
        public int m_nMonthClosePrice;
        
        public double m_nContOI;
        public double m_nCummOI;
        public int m_nChangeInOI;
        public int m_nNetChangeInOI;


        public long m_nCumOIForAllExp;
        public long m_nCumVolForAllExp;


        
    
        
        #region Constructor
        /// <summary>
        /// Allocates the message header, the per-level object arrays and the byte buffers for text
        /// fields. Most buffers are a field length plus one, which leaves a zero byte after a value
        /// that fills the stated length. Fields marked as single-byte get 5 bytes. Byte arrays not
        /// assigned here, such as m_btSettlementDate and m_btCCILInstrumentIdentifier, stay null
        /// until other code assigns them. Numeric fields start at their default of zero.
        /// </summary>
        public CCommonFeedDataInfo()
        {
            // CopyFrom writes into this header instead of replacing it, so the header must exist
            // before that call.
            m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
            this.m_bIsSnapShot = false;
            m_btSymbolInfo = new byte[151];
            m_btSymbol = new byte[150 + 1];
            m_btGroupName = new byte[25 + 1];

            // Creates the five depth entries up front, because CopyFrom indexes 0 to 4 and would
            // throw on a null element.
            m_objBestBuySell = new CTickerPlantBestBuySell[5];
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i] = new CTickerPlantBestBuySell();
            }

            m_objICEFuturesBestBidAsk = new CInfoFeedICEFuturesBestBidAsk[6];
            for (int i = 0; i < 5; i++)
            {
                m_objICEFuturesBestBidAsk[i] = new CInfoFeedICEFuturesBestBidAsk();
            }
            
            m_btLastTradedTime = new byte[30+1];
            m_btExchangeSymbol = new byte[20+1];

            m_btOptionType = new byte[2+1];
            m_btOptionType2 = new byte[2 + 1];
            m_btRateUnit = new byte[20 + 1];
            m_btInstrument = new byte[25 + 1];
            m_btInstrument2 = new byte[25 + 1];
            m_btSeries = new byte[2 + 1];


            m_btCompositeSymbol = new byte[40 + 1];
            m_btSource = new byte[20+1];

            m_btBuySellIndicator = new byte[5];         // Single Byte Field from BSEBND
            m_btMBPType = new byte[5];                  // Single Byte Field from BSEBND
            m_btISIN = new byte[100 + 1];               // 100        char from FT3 of type BSEBND
            m_btDescriptor = new byte[150 + 1];         // 150        char from FT3 of type BSEBND
            m_btSettlementIndicator = new byte[5];      // Single Byte Field from BSEBND
            m_btInstrumentShortDescription = new byte[20 + 1]; // 20        char from FT3 of type BSEBND
            m_btBorrowLendIndicator = new byte[5];     //Single Byte Filed from CCILMS
            m_btMarketTypes_CCIL = new byte[5];     //Single Byte Filed from CCILMS
            m_btInstrumentIdentity = new byte[20 + 1];//20 Byte from CCILMS
            m_btInstrumentIndicator = new byte[5];     //Single Byte Filed from CCILMS
            m_btInstrumentIssueFlag = new byte[5];     //Single Byte Filed from CCILMS
            m_btMarketWatchType = new byte[5];     //Single Byte Filed from CCILMS

            //LorvaDex CCIL
            m_btBookIndicator = new byte[5];//SingleByteField from CCILTMS
            m_btCBLOID = new byte[11 + 1];//11 Byte from CCILTMS.
            m_btLendBorrowIndicator = new byte[5];//Single byte field from CCILTMS
            m_btCCILSymbol = new byte[5];//Single Byte field from CCILTMS

            m_btTradeType = new byte[10 + 1];//CCILTMS

            // The bid side and the ask side each get five pre-created level objects, the same
            // depth used for m_objBestBuySell.
            m_objInfoFeedMCXBestBid = new CInfoFeedMCXBestBid[5];
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedMCXBestBid[i] = new CInfoFeedMCXBestBid();
            }

            m_objInfoFeedMCXBestAsk = new CInfoFeedMCXBestAsk[5];
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedMCXBestAsk[i] = new CInfoFeedMCXBestAsk();
            }
            m_btIndexName = new byte[10+1];
            m_btTenor = new byte[10 + 1];


            m_btSymbolDescription = new byte[200+1];
            m_btMCXSEDisplaySymbol = new byte[20 + 1];

            m_btRepoTerm = new byte[3 + 1];
            m_btIssueDesc = new byte[100 + 1];
            m_btCouponFrequency = new byte[12 + 1];
            m_btCreditRatings = new byte[150 + 1];
            m_btCompanyName = new byte[50 + 1];


            m_btIssueName = new byte[6 + 1];
            m_btIssueDescription = new byte[100 + 1];
            m_btGeneralFeedTenor = new byte[20 + 1];
            m_btDisplaySymbol = new byte[25 + 1];
            m_btLongDescription = new byte[50 + 1];
            m_btShortSymbol=new byte[10+1];
            m_btTradingUnit = new byte[10 + 1];
            m_btPriceQuotationUnit = new byte[20 + 1];


            m_btSeriesCode = new byte[20+1];   //NCDEX
            m_btPolicyCode = new byte[24 + 1]; //INSURANCE
            m_btMutualFundName = new byte[100 + 1]; //MUTUALFUND
            m_btSchemeName = new byte[150 + 1]; //MUTUALFUND
            m_btTPSchemeCode = new byte[7 + 1]; //MUTUALFUND
            m_btSecurityDescr = new byte[25 + 1]; //MUTUALFUND

            m_btProductCode = new byte[10 + 1];//ECOIND
            m_btCCILREPOIndicator = new byte[5];//INSTRUMENT Indicator for SPOT RATE-CCIL
            m_btCCILTenureIndifier = new byte[30 + 1];

            m_btEventCountryName = new byte[50 + 1];
            m_btEventFrequencyName = new byte[50 + 1];
            m_btEventUnitName = new byte[50 + 1];
            m_btEventPeriodName = new byte[30 + 1];

            m_btDCETickSize = new byte[10+1];
            m_btDCETradingUnit = new byte[20+1];
            m_btDCEPriceQuote = new byte[10+1];
            m_btDeliveryUnit = new byte[10+1];
            m_btQtyUnit = new byte[20+1];
            m_btNameofUnderlying = new byte[10+1];

            //Added for Collateralized borrowing and lending obligation
            m_btUniqueIdentifier = new byte[30+1] ;
            m_btInstrumentName = new byte[10+1];

            m_btLTT = new byte[30 + 1];
            m_btUnderlyingUniqueIdentifier = new byte[64 + 1];

            // DGCX.
            m_btUniqueIdentifier_DGCX = new byte[64 + 1];


            // For NSECM.
            m_btNextCorpType = new byte[25+1];
        }
        #endregion


        /// <summary>
        /// Fills this object from a BSE equity market picture. The source and its detail member
        /// must be non-null, or the member accesses throw. The scrip id needs at least 13 bytes and
        /// the group name at least 3, or the block copies throw. The best buy/sell array needs at
        /// least 5 entries, or the loop throws. One order matters: m_nCloseRate and
        /// m_nPreviousCloseRate are assigned before the percentage change that reads them. Fields
        /// outside this method's list are left as they were, so a reused object can still carry
        /// values set for another feed.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEEQMarketPictureInfo f_objLorvaDexBSEEQMarketPictureInfo)
        {
            // The header copy goes through the header type's own CopyFrom, so this object keeps
            // its own header instance rather than taking the source's reference.
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader);

            m_nFTCode                = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode;
            // Copies exactly 13 bytes of the scrip id into the 151-byte symbol buffer. The rest of
            // the buffer is not cleared.
            Buffer.BlockCopy(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0, m_btSymbol, 0, 13);
            // Copies 3 bytes of the group name into the 26-byte buffer and leaves the remaining
            // bytes untouched.
            Buffer.BlockCopy(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0, m_btGroupName, 0, (int)3);
            // The symbol text stays empty when RemoveTrailingNullChar returns an empty string for
            // the scrip id. Otherwise it is the scrip id, scrip code and group name separated by
            // single spaces, for example "ABC 500100 A".
            string strSymbolInfo = "";
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId) != "")
                strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId) + " " + f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode.ToString() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName);
            // Replaces the preallocated buffer with a new array. ASCII encoding yields one byte
            // per character, so "ABC 500100 A" gives 12 bytes and an empty string gives an empty
            // array.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolInfo);
            m_nScripCode            = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode;
            m_nOpenRate             = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate;
            m_nHighRate             = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
            m_nLowRate              = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
            m_nCloseRate            = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate;
            m_nNoOfTrades           = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfTrades;
            m_nTradedVolume         = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume;
            m_nTradedValue          = (long)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedValue;
            // The last trade rate comes from the OHLC close rate, the same source value as
            // m_nCloseRate.
            m_nLastTradeRate        = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate;
            m_nTotalBuyQty          = (long)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalBuyQty;
            m_nTotalSellQty         = (long)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalSellQty;
            m_btTrend               = (byte)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTrend;
            m_nLowerCircuitLimit    = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLowerCircuitLimit;
            m_nUpperCircuitLimit    = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nUpperCircuitLimit;
            m_nWeightedAverage      = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage;
            m_nPreviousCloseRate    = (long)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate;
            // Computed from the source's raw values rather than from the fields just set. A close
            // of 10500 and a previous close of 10000 give 500.
            m_nNetChange            = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate - f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate;
            // Percent change in hundredths of a percent: close 10500, previous close 10000 gives
            // (500 / 10000) * 100 * 100 = 500, shown as 5.00%. The division is done in double, and
            // a previous close of zero gives a change of zero.
            // The result is stored in a long, though it is produced as int.
            m_nPercentageChange     = (m_nPreviousCloseRate == 0) ? 0 : (int)((double)(m_nCloseRate - m_nPreviousCloseRate) / (double)m_nPreviousCloseRate * 100 * 100);

            // Copies all five depth levels. The sell quantity and both rates are cast to int,
            // while the buy quantity is assigned without a cast.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyQty;
                m_objBestBuySell[i].m_nSellQty = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellQty;
                m_objBestBuySell[i].m_nBuyRate = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyRate;
                m_objBestBuySell[i].m_nSellRate = (int)f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellRate;
            }

                // The range and history values are cast to int. m_nPrevHigh and m_nPrevLow are
                // doubles, so they end up holding whole numbers.
                m_nWeek52HighPrice		=(int)	f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice;
                m_nWeek52LowPrice		=(int)	f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice;
                m_nLifeTimeHighPrice	=(int)	f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighPrice;
                m_nLifeTimeLowPrice		=(int)	f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowPrice;
		        m_nPrevHigh				=(int)	f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevHigh;
                m_nPrevLow				=(int)	f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevLow;

            // The message type is fixed at 1 for every market picture this method copies.
            m_nMsgType = 1;
            m_nLastTradedQty     =(double)     f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty;
            // The average traded price reuses the source's weighted average, the same value stored
            // in m_nWeightedAverage.
            m_nAverageTradedPrice=(int)        f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage;
            m_btTradeValueFlag   =(byte)       f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTradeValueFlag;
            m_nBuyVolume         = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume;
            m_nSellVolume        = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume;


            // The flag byte is converted to a char and compared case-sensitively to choose the
            // turnover scale. With a traded value of 250, 'C' gives 2500 and 'L' gives 25. Any
            // other flag divides by 1,000,000, so 5,000,000 gives 5.0.
            if (Convert.ToChar(m_btTradeValueFlag) == 'C')
            {
                // The cast to double happens before the multiplication, so the product is computed
                // in double rather than in long arithmetic.
                this.m_nTotalTurnover   =(double)       this.m_nTradedValue * 10;
            }
            else if (Convert.ToChar(m_btTradeValueFlag) == 'L')
            {
                // The cast applies before the division, so fractions are kept: 255 gives 25.5.
                this.m_nTotalTurnover   =(double)       this.m_nTradedValue / 10;
            }
            else
            {
                this.m_nTotalTurnover = (double)(this.m_nTradedValue / 1000000.0);
            }

            // Dividing by 100.0 forces floating-point division, and rounding to two decimals turns
            // a raw 1050 into 10.5.
            this.m_nFaceValue = System.Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFaceValue/100.0,2);
            // The minimum lot quantity is filled from the source's market lot, cast to int. This
            // object's own m_nMarketLot is not set here.
            this.m_nMinimumLotQuantity  =(int)       f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMarketLot;

        }

    }
}
