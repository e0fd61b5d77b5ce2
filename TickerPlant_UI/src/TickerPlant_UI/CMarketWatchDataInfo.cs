/*
 * Holds one market-watch row as a flat set of public fields that covers many exchange and data
 * feeds. Each feed fills only its own subset and leaves the rest at their defaults. The
 * constructor is the only logic here. It creates the message header, the fixed-length byte buffers
 * that text fields are copied into, and the best bid/ask level arrays, so callers can index into
 * them without creating them first. Numeric fields start at zero until other code assigns them.
 * One buffer, m_btFIMSymbolDescriptionTemp, is static, so all instances share it instead of each
 * row owning a copy.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_DerivativePricer;
using FennoRel;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_TPContributors;
using TickerPlant_LME;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_NSECOM;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_CCIL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_ACE;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;


namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        /// <summary>
        /// Created in the constructor, so a new row always has a header object to write into, never
        /// null.
        /// </summary>
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;
        public Int32 m_nFTCode;
        /// <summary>
        /// Gets a 151-byte buffer in the constructor. Like every byte[] field here, its length is
        /// fixed: writing past the end throws instead of growing the array, so any copy from a feed
        /// message must fit within the length set in the constructor.
        /// </summary>
        public byte[] m_btSymbolInfo;
        public byte[] m_btSymbol;
        public byte[] m_btGroupName;
        public byte[] m_btScripId;
        public Int32 m_nScripCode;
        /// <summary>
        /// Rates and counts in this block are plain Int32 fields that nothing in the constructor
        /// sets. A zero can mean either a real zero or a feed that never filled the field.
        /// </summary>
        public Int32 m_nOpenRate;
        public Int32 m_nHighRate;
        public Int32 m_nLowRate;
        public Int32 m_nCloseRate;
        public Int32 m_nNoOfTrades;
        public Int32 m_nTradedVolume;
        /// <summary>
        /// Traded value and the total buy and sell quantities use Int64. This gives them room past
        /// the Int32 limit of 2,147,483,647 that caps the rate and volume fields around them.
        /// </summary>
        public Int64 m_nTradedValue;
        public Int32 m_nLastTradeQty;
        public Int32 m_nLastTradeRate;
        public Int64 m_nTotalBuyQty;
        public Int64 m_nTotalSellQty;
        /// <summary>
        /// Single-byte flags that default to 0 until a feed sets them.
        /// </summary>
        public byte m_btTradeValueFlag;
        public byte m_btTrend;
        public Int32 m_nLowerCircuitLimit;
        public Int32 m_nUpperCircuitLimit;
        public Int32 m_nWeightedAverage;
        public Int32 m_nPreviousCloseRate;
        /// <summary>
        /// Int64, while the open interest quantity and change fields next to it are Int32. Values
        /// copied between them must fit the narrower type.
        /// </summary>
        public Int64 m_nOpenInterest;//BFXOpenInterest and GBOTCloseRate m_nCloseRate
        public Int32 m_nOpenInterestQty;
        public Int32 m_nOpenInterestchg;
        public Int64 m_nOpenInterestValue;
        /// <summary>
        /// The constructor creates five level objects, at indexes 0 through 4. Index 5 or above
        /// throws.
        /// </summary>
        public CInfoFeedBestBuySell[] m_objBestBuySell;
        /// <summary>
        /// Also five pre-created levels, kept apart from m_objBestBuySell, so filling one array
        /// leaves the other untouched.
        /// </summary>
        public CInfoFeedICEFuturesBestBidAsk[] m_objICEBestBuySell;
        public Int32 m_nInstrumentIdentifier;
        public Int32 m_nIdentifierOfTheUnderlying;
        public Int32 m_nContractExpiry;
        /// <summary>
        /// Unlike the integer rates above, the strike price and the two multipliers below are
        /// doubles and default to 0.0. A product with an unset multiplier is therefore 0.
        /// </summary>
        public double m_nStrikePrice;
        /// <summary>
        /// Gets a 3-byte buffer in the constructor, the same size as m_btSeries.
        /// </summary>
        public byte[] m_btOptionType;
        public byte[] m_btLastTradedTime;
        public byte[] m_btPriceQuotationUnit;
        public byte[] m_btBSECOMPriceQuotationUnit;
        public byte[] m_btInstrument;
        public byte m_btCommodityStatus;
        public byte m_btMarketType;
        public double m_nPriceMultiplier;
        public double m_nStrikePriceMultiplier;
        public byte[] m_btExchangeSymbol;
        /// <summary>
        /// Net change values are doubles. A new row reports 0.0 for all three until a feed assigns
        /// them.
        /// </summary>
        public double m_nNetChange;
        public double m_nPrevNetChange;
        public double m_nPercentNetChange;
        public byte[] m_btSeries;
        // Series name of an ECOIND row, which the main program's time and sales request reads; no
        // CopyFrom fills it, so it stays null.
        public byte[] m_btSeriesName;
        /// <summary>
        /// Single byte, default 0.
        /// </summary>
        public byte m_btSecurityStatus;
        //BSEINX Variables
        public Int32 m_nOnlineIndex;
        //MCX Variables
        public Int32 m_nExpiryDate;		//BSEMF CPP NSENDIndex Variables additionally 
        public Int32 m_nMsgType;    //Contains whether FT_21 or FT_20 or FT_22
        public Int32 m_nPriceQuoteQuantity;
        /// <summary>
        /// Gets a 24-byte buffer in the constructor.
        /// </summary>
        public byte[] m_btCommoditySpecs;	//BSECommoditySpecs
        public int m_nRegionCode;	//BSEMFNSE
        public int m_nContributorCode;   //BSEMFNSE
        public int m_nCityCode;	//BSEMFNSE
        public int m_nLastTradedTime;//BSEMFNSE
        public byte[] m_btCurrencyName;	//BSEMF,NSE,BSECOM variables
        public byte m_btMessageCode;	//BSEMF
        public byte[] m_btDescriptor;
        public Int32 m_nPrevCloseTradePrice;
        public Int32 m_nPrevCloseTradeYield;
        /// <summary>
        /// These unprefixed high and low fields are plain ints and start at zero like the prefixed
        /// ones. A row that never received them reports a zero high and low.
        /// </summary>
        public int Week52HighPrice;
        public int LifeTimeHighPrice;
        public int Week52LowPrice;
        public int LifeTimeLowPrice;
        public Int32 m_nPreviousOpenInterest;
        /// <summary>
        /// Doubles default to 0.0. Any ratio built from them, such as a division by m_nNoOfShares,
        /// needs the inputs set first.
        /// </summary>
        public Double m_nNetChangeOI;
        public Double m_nEPSTTM;
        public Int64 m_nNoOfShares;
        public Double m_nBookValue;
        public Double m_nNetSalesTTM;
        /// <summary>
        /// Int32 timestamps that stay 0 when no value has arrived.
        /// </summary>
        public Int32 m_nWeek52HighMsgTimeStamp;
        public Int32 m_nWeek52LowMsgTimeStamp;
        public Double m_nPERatio;
        public Double m_nPSRatio;
        public Double m_nMarketCap;
        public Double m_nPriceBook;
        public Int32 Week52HighYield;
        public Int32 Week52LowYield;
        public Int32 LifeTimeHighYield;
        public Int32 LifeTimeLowYield;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 MonthHighYield;
        public Int32 MonthLowYield;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 WeekHighYield;
        public Int32 WeekLowYield;
        public Int32 WeekClosePrice;
        public Int32 WeekCloseYield;
        public Int32 m_nPreviousOpenRate;
        public Int32 m_nPreviousHighRate;
        public Int32 m_nPreviousLowRate;
        public Int32 m_nPreviousCloseYield;
        public Int32 m_nPreviousOpenYield;
        public Int32 m_nPreviousHighYield;
        public Int32 m_nPreviousLowYield;
        public Int32 PrevLTP;
        public Int32 PrevLTY;
        /// <summary>
        /// The previous-day implied volatility, delta and beta are doubles, while the deliverable
        /// quantity between them is Int32.
        /// </summary>
        public Double m_nPrevImpliedVolatility;
        public Double m_nPrevDelta;
        public Int32 m_nPrevDeliverableQuantity;
        public Double m_nPrevBeta;
        //BFXProducts
        public Int64 m_nHighestCEOpenInterest;
        public Double m_nHighestCEStrikePrice;
        public Int64 m_nSecondHighestCEOpenInterest;
        public Double m_nSecondHighestCEStrikePrice;
        public Int64 m_nHighestPEOpenInterest;
        public Double m_nHighestPEStrikePrice;
        public Int64 m_nSecondHighestPEOpenInterest;
        public Double m_nsecondHighestPEStrikePrice;
        public Int32 m_nLifeTimeHighMsgTimeStamp;
        public Int32 m_nLifeTimeLowMsgTimeStamp;
        public Int32 m_nBuyVolume;
        public Int32 m_nSellVolume;
        //CCIL
        public byte[] m_btISIN;
        public byte[] m_btSettlementIndicator;
        public byte[] m_btInstrumentShortDescription;
        /// <summary>
        /// Most of this group is Int64, but the counts and timestamp are Int32, so mixing them in
        /// arithmetic widens to Int64.
        /// </summary>
        public Int64 m_nLastTradePrice;
        public Int64 m_nLastTradeYieldRate;
        public Int64 m_nLastTradeQuantity;
        public Int64 m_nTotalTradeQuantity;
        public Int32 m_nTotalTradedCount;
        public Int64 m_nTotalTradedValue;
        public Int64 m_nWeighttedAverageTradePrice;
        public Int64 m_nWeightAverageTradeYieldRate;
        public Int32 m_nLastTradedTimeStamp;
        public Int32 m_nTotalBuyCount;
        public Int32 m_nTotalSellCount;
        /// <summary>
        /// The indicator and type buffers in this group each get 5 bytes in the constructor, except
        /// m_btDealIndicator, which gets 6.
        /// </summary>
        public byte[] m_btBookIndicator;
        public byte[] m_btMarketWatchType;
        public byte[] m_btInstrumentIssueFlag;
        public byte[] m_btMarketTypes_CCIL;
        /// <summary>
        /// A double, unlike the integer volume fields elsewhere in the class.
        /// </summary>
        public double m_nTradedVolume_CCIL;
        public Int32 m_nTradeSeqNumber;
        public Int64 m_nPreviousClosePrice;
        public Int64 m_nPreviousCloseYieldRate;
        public double m_nLastTradedQty;
        public double m_nWeightedAvgYieldRate;
        public Int32 m_nTradeSeqNo;
        public byte m_btSymbolType;
        public Int64 m_nMaturityDate;
        public byte[] m_btBuySellIndicator;
        public byte[] m_btMBPType;
        public Int32 m_nPriceQNo;
        public byte[] m_btInstrumentIdentity;
        public byte[] m_btInstrumentIndicator;
        public byte[] m_btDealIndicator;
        public Int32 m_nSettlementDate;
        public int m_nContractSeqNumber;
        public Int32 m_nDealSeqNumber;
        /// <summary>
        /// The borrow and lend quantities, rates and counts are all doubles, including the count
        /// fields.
        /// </summary>
        public Double m_nTotalBorrowQuantity;
        public Double m_nTotalLendQuantity;
        public Double m_nBestLendQuantity;
        public Double m_nBestLendRate;
        public Double m_nBestBorrowQuantity;
        public Double m_nBestBorrowRate;
        public Double m_nBestBorrowOrderQuantity;
        public Double m_nBestBorrowCount;
        public Double m_nBestLendCount;
        public Double m_nBestBorrowYieldRate;
        public Double m_nBestLendOrderQuantity;
        public Double m_nBestLendYieldRate;
        public byte[] m_btBorrowLendIndicator;
        public Int32 m_nRateSerialNumber;
        public Double m_nBorrowingImpactCost;
        public Double m_nLandingImpactCost;
        public Double m_nLastYieldRate;
        public Double m_nPreviousDayCloseYieldRate;
        public Double m_nPreviousDayVolume;
        public Double m_nPreviousDayWeightAverageYieldRate;
        /// <summary>
        /// Gets only 5 bytes in the constructor, far smaller than the 151-byte m_btSymbol.
        /// </summary>
        public byte[] m_btCCILSymbol;
        public byte[] m_btCCILInstrumentIdentifier;
        public byte[] m_btCCILREPOIndicator;
        public byte[] m_btCCILTenureIndifier;

        public Int32 m_nAverageTradedPrice;
        public Int32 m_nAverageTradedYield;
        public Int32 m_nInstrumentId;
        public Double m_nTotalTurnover;
        public Int32 m_nASKRate;
        public Int32 m_nBIDRate;
        /// <summary>
        /// Gets a 201-byte buffer, among the largest allocated in the constructor.
        /// </summary>
        public byte[] m_btSymbolDetailInfo;
        public byte[] m_btCBLOID;
        public byte[] m_btLendBorrowIndicator;
        public byte[] m_btCCILSource;
        public byte[] m_btTradeType;
        public byte[] m_btCompositeSymbol;
        public Int32 m_nConversionMultiplier;
        /// <summary>
        /// Stored as a double, while m_nTradeSeqNumber and m_nTradeSeqNo above are Int32.
        /// </summary>
        public double m_nCCILTradeSeqNumber;
        //BSECOM
        public Int32 m_nContractType;
        /// <summary>
        /// Gets 101 bytes, and m_btSymbolShortDescription below gets 26.
        /// </summary>
        public byte[] m_btSymbolDescription;
        public byte[] m_btSymbolShortDescription;
        public byte[] m_btIndexName;
        public byte[] m_btTenor;
        public Int32 m_nCouponRate;
        public byte[] m_btRatings;
        //Thomson Reuters
        public Int16 m_nIndexCode;
        public byte[] m_btSource;
        public byte[] m_btShortSymbol;
        public byte[] m_btShortSource;
        public Int32 m_nSettlementDays;
        public byte[] m_btRepoTerm;
        public byte[] m_btIssueName;
        public byte[] m_btIssueDescription;
        //OOXIN
        public Double m_nFacevalue;							//FT-4305 
        public Int32 m_nIssueDate;							//FT-4305, FT- 302
        public Int32 m_nLastIPDate;							//FT-4305
        public Int32 m_nNextIPDate;							//FT-4305
        public byte[] m_btCreditRatings;						//FT-4305

        //BSECOM
        public byte[] m_btCouponFrequency;					//FT-4030
        /// <summary>
        /// Gets 21 bytes in the constructor.
        /// </summary>
        public byte[] m_btMCXSEDisplaySymbol;					//MCXSX
        public Int32 m_nAskYield;							//FT-4305
        public Int32 m_nBidYield;							//FT-4305
        public Int32 m_nMsgSequenceNo;						//FT-7201
        public Int32 m_nBidVolume;							//FT-4305
        public Int32 m_nAskVolume;							//FT-4305
        public Int32 m_nMidYield;							//FT-4305
        public byte[] m_btGeneralFeedTenor;					//FT-4305
        public byte[] m_btDisplaySymbol;						//FT-100
        public byte[] m_btLongDescription;					//FT-100
        public Int32 m_nLastUpdateTime;						//FT-100 and FT-222 and FT-4306
        public byte[] m_btTradingUnit;						//FT-100 
        public Double m_nPrevHigh;							//FT-101 
        public Double m_nPrevLow;							//FT-101
        public Double m_nPrevOpen;							//FT-101
        public Double m_nPrevVolume;							//FT-101
        public Double m_nPrevValue;							//FT-101
        /// <summary>
        /// Int16, like m_nIndexCode.
        /// </summary>
        public Int16 m_nTPPrecision;							//FT-101 & FT-222
        public Int32 m_nListingDate;							//FT-101 
        public Int32 m_nLastTradedVolume;						//Ft-103
        public Int32 m_nTotalVolumeTraded;					//Ft-103
        /// <summary>
        /// The constructor assigns this field twice. The later 24-byte allocation is the one that
        /// stays.
        /// </summary>
        public byte[] m_btSeriesCode;							//BMF-(4040), BOVESPA-(1090) CME-(4040)
        public byte[] m_btCMEDisplaySymbol;					//CMEDisplaySymbol(100)
        public Int64 m_nValue;								//Ft-4304
        public Int64 m_nQL;								//Ft-4304
        public Int32 m_nUnderlyingExpiryDate;					//NYMEX-(4060)
        public Int32 m_nIsSpreadToken;						//NYMEX-(4060)
        public byte[] m_btUnderlyingContract;					//NYMEX-(4060)
        /// <summary>
        /// The bid and ask arrays each get five level objects in the constructor, at indexes 0
        /// through 4.
        /// </summary>
        public CInfoFeedMCXBestBid[] m_objInfoFeedMCXBestBid;  //NYMEX-(4060)  COMEX-(4090)
        public CInfoFeedMCXBestAsk[] m_objInfoFeedMCXBestAsk;	//NYMEX-(4060)  COMEX-(4090)
        public CInfofeedCOMEXNYMEXBestBidAsk[] m_objInfofeedCOMEXNYMEXBestBidAsk;	//CSE-(7040) COMEX NYMEX-(4090)
        public byte[] m_btSecurityDescr;						//CSE-(7040) 
        public byte[] m_btUniqueIdentifier;					//CSE-(7040) COMEX NYMEX-(4090)
        public Int32 m_nSeriesId;							//CSE-(7040) COMEX NYMEX-(4090)
        public Int32 m_nBuyDepth;							//CSE-(7040) 
        public Int32 m_nBuyWeightedAveragePrice;				//CSE-(7040) 
        public Int32 m_nSellWeightedAveragePrice;				//CSE-(7040) 
        public Int32 m_nWeekClosePrice;						//COMEX NYMEX-(4090) 
        public Int32 m_nWeekHighPrice;							//COMEX NYMEX-(4090) 
        public Int32 m_nWeekLowPrice;							//COMEX NYMEX-(4090) 
        public Int32 m_nWeekTotalTradedQty;					//COMEX NYMEX-(4090) 
        public Double m_nWeekTotalTradeValue;					//COMEX NYMEX-(4090)
        public byte[] m_btProductCode;						//COMEX NYMEX-(4090)
        public byte[] m_btAssetSymbol;						//COMEX NYMEX-(4090)
        public Int32 m_nSettlementPrice;						//COMEX NYMEX-(4090)   NSEL-(9040)
        public byte[] m_btContractMonth;						//COMEX NYMEX-(4090)
        public Int32 m_nMarketLot;							//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nPrevATP;							//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nPrevWAP;							//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nPrevSettlementPrice;					//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nPrevLTP;							//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nPrevNoOfTrades;						//COMEX NYMEX-(4090)  NSEL-9040
        public Double m_nPrevTotalTradeValue;					//COMEX NYMEX-(4090)  NSEL-9040 
        public Int32 m_nMonthHighPrice;						//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nMonthLowPrice;							//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nLifeTimeHighPrice;						//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nLifeTimeLowPrice;						//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nResidualDaysToMaturity;				//COMEX NYMEX-(4090)  NSEL-9040
        public Int32 m_nWAP;								//COMEX NYMEX-(4090)  
        public Int32 m_nWAY;								//COMEX NYMEX-(4090)  
        public Int32 m_nSpreadOverGsec;						//BFX-(4070) 
        public Int32 m_nGSecBaseYield;						//BFX-(4070)
        public Int32 m_nEventForecast;						//BFX-(4012)
        public byte[] m_btCountryName;						//BFX-(4012)
        public byte[] m_btEventFrequencyName;					//BFX-(4012)
        public byte[] m_btEventUnitName;						//BFX-(4012
        public byte[] m_btEventPeriodName;					//BFX-(4012)
        public Int32 m_nEventTime;							//BFX-(4012)
        public byte[] m_btDCETickSize;						//DCE
        public byte[] m_btDCETradingUnit;						//DCE
        public byte[] m_btDCEPriceQuote;						//DCE
        public Int32 m_nEffectiveDate;						//DCE
        public byte[] m_btCompanyName;						//BSE-(9060)
        public byte[] m_btSectorName;						//BSE-(9060)
        /// <summary>
        /// Ten generic double columns, all 0.0 until filled. Their meaning rests with the code that
        /// writes them.
        /// </summary>
        public Double m_nCol1;								//BSE-(9060)
        public Double m_nCol2;								//BSE-(9060)
        public Double m_nCol3;								//BSE-(9060)
        public Double m_nCol4;								//BSE-(9060)
        public Double m_nCol5;								//BSE-(9060)
        public Double m_nCol6;								//BSE-(9060)
        public Double m_nCol7;								//BSE-(9060)
        public Double m_nCol8;								//BSE-(9060)
        public Double m_nCol9;								//BSE-(9060)
        public Double m_nCol10;								//BSE-(9060)
        public Int32 m_nRegularLot;							//BSE-(9060)
        public Int32 m_nPriceTick;							//BSE-(9060)
        public Double m_nIssuedCapital;						//BSE-(9060)
        public Int32 m_nFreezePercent;						//BSE-(9060)
        public byte[] m_btCompName;							//BSE-(9060), NSE COM
        public byte[] m_btBaseDeliveryCenter;					//NSE COM
        public Int32 m_nSecurityType;							//NSE COM
        /// <summary>
        /// Int16, a separate field from the byte m_btMarketType. Setting one leaves the other
        /// unchanged.
        /// </summary>
        public Int16 m_nMarketType;							//NSE COM, 
        public Int32 m_nPreviousToPreviousDayOI;				//NSE COM
        public Double m_nPreviousNetChangeInOI;				//NSE COM
        public Double m_nPreviousPercentChangeInOI;			//NSE COM
        public Double m_nPreviousNetChange;					//NSE COM
        public Double m_nPreviousPercentChange;				//NSE COM
        public Int32 m_nPreviousToPreviousDayClose;			//NSE COM
        public Int32 m_nHistoricalLTP;							//NSE COM
        public Int32 m_nHistoricalOI;							//NSE COM
        public Int32 m_nOrderBookId;							//NSE EQ/DX
        public byte[] m_btUnderlyingUniqueIdentifier;			//NSE COM
        /// <summary>
        /// Gets 65 bytes, the same as m_btUnderlyingUniqueIdentifier.
        /// </summary>
        public byte[] m_btUniqueIdentifier_DGCX;				//DGCX
        public byte[] m_btDGCXGroup;							//DGCX
        /// <summary>
        /// The 30-minute and one-hour values are doubles that default to 0.0.
        /// </summary>
        public double m_nLast30MinATP;							//DGCX
        public double m_nLast30MinVol;							//DGCX
        public double m_nLast30MinOI;							//DGCX
        public double m_nLastOneHourATP;						//DGCX
        public double m_nLastOneHourVol;						//DGCX
        public double m_nLastOneHourOI;						//DGCX
        public double m_nAdditionalPriceMultiplier;			//BFX
        /// <summary>
        /// Static and created once for the type, not per row. All rows write into and read from
        /// this same 201-byte buffer, so whatever one row left there is still present when another
        /// row reads it.
        /// </summary>
        public static byte[] m_btFIMSymbolDescriptionTemp = new byte[201];	//FIMMDA
        /// <summary>
        /// Null until assigned, unlike m_strForexExpiry below, which starts as an empty string.
        /// </summary>
        public string m_strFIMSymbolDescriptionTemp;				//FIMMDA
        public string m_strForexExpiry = "";				        //FBIL

        /// <summary>
        /// Integer dates and amounts, all 0 until the feed assigns them.
        /// </summary>
        public Int32 m_nDivExDate;							//FUNDAMENTAL
        public Int32 m_nDivRecordDate;						//FUNDAMENTAL
        public Int32 m_nDivDeclaredDate;						//FUNDAMENTAL
        public Int32 m_nLastFYDPS;							//FUNDAMENTAL
        public Int32 m_nLastDPS;							//FUNDAMENTAL
        public byte[] m_btNextCorpType;						//FUNDAMENTAL
        public Int32 m_nNextCorpDate;						//FUNDAMENTAL
        /// <summary>
        /// Quarterly values come as four separate fields per measure, Q1 through Q4, not as arrays.
        /// </summary>
        public Int32 m_nNetProfitQ1;							//FUNDAMENTAL
        public Int32 m_nNetProfitQ2;							//FUNDAMENTAL
        public Int32 m_nNetProfitQ3;							//FUNDAMENTAL
        public Int32 m_nNetProfitQ4;							//FUNDAMENTAL
        public Int32 m_nPerGPMQ1;							//FUNDAMENTAL
        public Int32 m_nPerGPMQ2;							//FUNDAMENTAL
        public Int32 m_nPerGPMQ3;							//FUNDAMENTAL
        public Int32 m_nPerGPMQ4;							//FUNDAMENTAL
        public Int32 m_nPerNPMQ1;							//FUNDAMENTAL
        public Int32 m_nPerNPMQ2;							//FUNDAMENTAL
        public Int32 m_nPerNPMQ3;							//FUNDAMENTAL
        public Int32 m_nPerNPMQ4;							//FUNDAMENTAL
        public Int32 m_nNetSalesQ1;							//FUNDAMENTAL
        public Int32 m_nNetSalesQ2;							//FUNDAMENTAL
        public Int32 m_nNetSalesQ3;							//FUNDAMENTAL
        public Int32 m_nNetSalesQ4;							//FUNDAMENTAL
        public Int32 m_nEPSQ1;								//FUNDAMENTAL
        public Int32 m_nEPSQ2;								//FUNDAMENTAL
        public Int32 m_nEPSQ3;								//FUNDAMENTAL
        public Int32 m_nEPSQ4;								//FUNDAMENTAL
        /// <summary>
        /// Shareholding percentages stored as Int32, each defaulting to 0.
        /// </summary>
        public Int32 m_nPerSHPPromoter;						//FUNDAMENTAL
        public Int32 m_nPerSHPInstitutions;					//FUNDAMENTAL
        public Int32 m_nPerSHPMF;							//FUNDAMENTAL
        public Int32 m_nPerSHPInsurance;						//FUNDAMENTAL
        public Int32 m_nPerSHPGOI;							//FUNDAMENTAL
        public Int32 m_nPerSHPFII;							//FUNDAMENTAL
        public Int32 m_nPerSHPIndividual;						//FUNDAMENTAL
        public Int32 m_nPerSHPCorporates;						//FUNDAMENTAL
        public Int32 m_nPerSHPNRIOCB;							//FUNDAMENTAL
        public Int32 m_nPerSHPFDI;							//FUNDAMENTAL
        public Int32 m_nPerSHPCustodians;						//FUNDAMENTAL
        public Int32 m_nPerSHPOther;							//FUNDAMENTAL
        public Int32 m_nDivPayDate;							//FUNDAMENTAL

        /// <summary>
        /// Calendar-week and month open, high, low and close prices, all Int32.
        /// </summary>
        public Int32 m_nCalnWkOpenPrice;						//TRS-7202
        public Int32 m_nCalnWkHighPrice;						//TRS-7202
        public Int32 m_nCalnWkLowPrice;						//TRS-7202
        public Int32 m_nCalnWkClosePrice;						//TRS-7202
        public Int32 m_nMonthOpenPrice;						//TRS-7202
        public Int32 m_nMonthClosePrice;						//TRS-7202

        /// <summary>
        /// Doubles that default to 0.0.
        /// </summary>
        public Double m_nPCRatioExp;							//TRS-7204 & 7205
        public Double m_nPCRatioCum;							//TRS-7204 & 7205

        /// <summary>
        /// Five generic double columns whose contents depend on the code that fills them.
        /// </summary>
        public Double m_nDatedColumn1;
        public Double m_nDatedColumn2;
        public Double m_nDatedColumn3;
        public Double m_nDatedColumn4;
        public Double m_nDatedColumn5;

        /// <summary>
        /// Doubles holding sums over 19, 49, 99 and 199 days. Nothing here computes them.
        /// </summary>
        public double m_nSumOf19Days;
        public double m_nSumOf49Days;
        public double m_nSumOf99Days;
        public double m_nSumOf199Days;

        /// <summary>
        /// Int32, default 0.
        /// </summary>
        public Int32 m_nVarRates;							//TRS-7202, CA1-6803 & 6804

        /// <summary>
        /// Double, default 0.0.
        /// </summary>
        public Double m_nRSI14;							//CA1-6804

        /// <summary>
        /// Previous week and month highs and lows, all Int32.
        /// </summary>
        public Int32 m_nPrevWeekHighPrice;				            //Indices
        public Int32 m_nPrevWeekLowPrice;					            //Indices
        public Int32 m_nPrevMonthHighPrice;				            //Indices
        public Int32 m_nPrevMonthLowPrice;				            //Indices
        /// <summary>
        /// Private, so only members of this partial class can touch it. Initialized to new
        /// DateTime(), which equals default(DateTime).
        /// </summary>
        private System.DateTime m_dtCalculateSpotdate = new DateTime();	//FBIL
        /// <summary>
        /// Int32, default 0.
        /// </summary>
        public Int32 m_nAverageVolumeDays4;				                //FBIL
        /// <summary>
        /// Private and never created here, so it stays null until some member of this class assigns
        /// it.
        /// </summary>
        private StringBuilder m_strHolidayList;	 		                //FBIL

        /// <summary>
        /// Allocates every byte[] field declared above except m_btSeriesName, plus the header and
        /// all the level arrays. Scalar fields are left at their defaults. Buffer sizes are set
        /// only here, so changing a size changes how much text a feed can copy into that field.
        /// </summary>
        public CMarketWatchDataInfo()
        {
            // The header is created first, but its position in the order doesn't matter, since no
            // step here reads another field.
            m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
            this.m_btSymbolInfo = new byte[151];
            this.m_btSymbol = new byte[151];
            this.m_btGroupName = new byte[26];
            this.m_btScripId = new byte[13];
            // Creating the array makes five null slots. The loop fills each one so callers can
            // write into the levels directly.
            m_objBestBuySell = new CInfoFeedBestBuySell[5];
            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i] = new CInfoFeedBestBuySell();
            }
            // Gets a 31-byte buffer.
            this.m_btLastTradedTime = new byte[31];
            // Another five-slot array, filled by the loop that follows.
            this.m_objICEBestBuySell = new CInfoFeedICEFuturesBestBidAsk[5];

            for (int i = 0; i < 5; i++)
            {
                m_objICEBestBuySell[i] = new CInfoFeedICEFuturesBestBidAsk();
            }
            this.m_btOptionType = new byte[3];
            this.m_btPriceQuotationUnit = new byte[21];
            this.m_btInstrument = new byte[26];
            this.m_btExchangeSymbol = new byte[21];
            this.m_btSeries = new byte[3];
            this.m_btCurrencyName = new byte[26];
            //BSEMf
            this.m_btDescriptor = new byte[151];
            this.m_btSymbolDetailInfo = new byte[201];
            this.m_btISIN = new byte[101];
            this.m_btSettlementIndicator = new byte[5];
            this.m_btMarketTypes_CCIL = new byte[5];
            this.m_btBookIndicator = new byte[5];
            this.m_btMarketWatchType = new byte[5];
            this.m_btInstrumentIssueFlag = new byte[5];
            this.m_btInstrumentShortDescription = new byte[21];
            this.m_btMBPType = new byte[5];
            this.m_btBuySellIndicator = new byte[5];
            this.m_btInstrumentIdentity = new byte[21];
            this.m_btInstrumentIndicator = new byte[5];
            // One byte longer than the other 5-byte indicator buffers around it.
            this.m_btDealIndicator = new byte[6];
            this.m_btBorrowLendIndicator = new byte[5];
            this.m_btLendBorrowIndicator = new byte[5];
            this.m_btCBLOID = new byte[12];
            this.m_btCCILSymbol = new byte[5];
            this.m_btCCILSource = new byte[11];
            this.m_btTradeType = new byte[11];
            this.m_btCompositeSymbol = new byte[11];
            // The array is created here but its slots are filled later, in the loop after the
            // BSECOM buffers. Nothing in between reads it, so the delay has no effect.
            this.m_objInfoFeedMCXBestBid = new CInfoFeedMCXBestBid[5];
            this.m_btRepoTerm = new byte[4];
            this.m_btIssueName = new byte[7];
            this.m_btIssueDescription = new byte[101];
            this.m_btCreditRatings = new byte[151];
            this.m_btCouponFrequency = new byte[16];
            this.m_btCCILInstrumentIdentifier = new byte[21];
            this.m_btCCILREPOIndicator = new byte[5];
            this.m_btCCILTenureIndifier = new byte[31];
            this.m_btCommoditySpecs = new byte[24];
            this.m_btBSECOMPriceQuotationUnit = new byte[26];

            // Fills the five MCX bid slots created above.
            for (int i = 0; i < 5; i++)
            {
                this.m_objInfoFeedMCXBestBid[i] = new CInfoFeedMCXBestBid();
            }
            // The ask array is created and filled right away, unlike the bid array.
            this.m_objInfoFeedMCXBestAsk = new CInfoFeedMCXBestAsk[5];
            for (int i = 0; i < 5; i++)
            {
                this.m_objInfoFeedMCXBestAsk[i] = new CInfoFeedMCXBestAsk();
            }
            //BSECOM
            this.m_btSymbolDescription = new byte[101];
            this.m_btSymbolShortDescription = new byte[26];
            this.m_btIndexName = new byte[11];
            this.m_btTenor = new byte[21];
            //thomson Reuters
            this.m_btSource = new byte[101];
            this.m_btShortSource = new byte[7];
            this.m_btShortSymbol = new byte[11];
            //MCX SX
            this.m_btMCXSEDisplaySymbol = new byte[21];
            this.m_btGeneralFeedTenor = new byte[21];
            this.m_btDisplaySymbol = new byte[26];
            this.m_btLongDescription = new byte[51];
            this.m_btTradingUnit = new byte[11];
            // First allocation of m_btSeriesCode. It is replaced below, so this 21-byte array is
            // discarded.
            this.m_btSeriesCode = new byte[21];
            this.m_btCMEDisplaySymbol = new byte[51];
            //COMEX and NYMEX
            this.m_btUnderlyingContract = new byte[21];
            /////////////CSE
            this.m_btSecurityDescr = new byte[26];                  //CSE-(7040) COMEX NYMEX-(4090)
            this.m_btProductCode = new byte[11];                    //COMEX NYMEX-(4090)
            this.m_btAssetSymbol = new byte[13];                    //COMEX NYMEX-(4090)
            // Runs after the earlier 21-byte assignment, so m_btSeriesCode ends up 24 bytes long.
            this.m_btSeriesCode = new byte[24];                     //CSE-(7040) COMEX NYMEX-(4090)
            this.m_btContractMonth = new byte[11];                  //COMEX NYMEX-(4090)
            //BSECOM
            this.m_btRatings = new byte[21];
            this.m_btUniqueIdentifier = new byte[31];
            //COMEX and NYMEX
            this.m_objInfofeedCOMEXNYMEXBestBidAsk = new CInfofeedCOMEXNYMEXBestBidAsk[11];
            for (int i = 0; i < 10; i++)
            {
                this.m_objInfofeedCOMEXNYMEXBestBidAsk[i] = new CInfofeedCOMEXNYMEXBestBidAsk();
            }
            //BFX
            this.m_btCountryName = new byte[51];
            this.m_btEventFrequencyName = new byte[51];
            this.m_btEventUnitName = new byte[51];
            this.m_btEventPeriodName = new byte[31];
            //DCE
            this.m_btDCETickSize = new byte[11];
            this.m_btDCETradingUnit = new byte[21];
            this.m_btDCEPriceQuote = new byte[11];
            //BSE
            this.m_btCompanyName = new byte[101];
            this.m_btSectorName = new byte[101];
            this.m_btCompName = new byte[101];//BSE CM NSE 
            this.m_btBaseDeliveryCenter = new byte[31];//BSE CM NSE 
            this.m_btUnderlyingUniqueIdentifier = new byte[65];//BSE CM NSE 
            this.m_btUniqueIdentifier_DGCX = new byte[65];//BSE CM NSE 
            // Gets 251 bytes, the largest buffer this constructor allocates.
            this.m_btDGCXGroup = new byte[251];//BSE CM NSE 
            //BSE CM DP
            this.m_btNextCorpType = new byte[26];

        }
    }
}
