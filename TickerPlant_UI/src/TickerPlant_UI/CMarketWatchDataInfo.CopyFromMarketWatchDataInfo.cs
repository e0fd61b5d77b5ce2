/*
 * Refreshes an existing market-watch row object in place by copying another instance's values into
 * it, one field at a time. Three header members are written into this record's existing header
 * object. The base fields follow in a fixed order, and for each best-bid/ask array only some
 * members of element 0 are copied. Nothing is computed, compared or validated, so the target ends
 * up holding exactly the source's stored values, whatever they are. The header object and the
 * arrays are written through rather than replaced, so code that already holds a reference to them
 * sees the new values.
 */
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        /// <summary>
        /// Overwrites this record with every listed value from f_objLorvaDexMarketWatchData so one
        /// display row can be refreshed from a newer snapshot. The argument is never checked for
        /// null, so passing null throws a NullReferenceException on the first header read, before
        /// anything has been written. The copy is not atomic. If an exception stops it partway, the
        /// fields already assigned hold the new snapshot and the rest keep their old values. No
        /// lock is taken, so a reader on another thread can see such a mix while the copy runs.
        /// Passing this record as its own source is harmless, because each assignment writes back
        /// the value it just read. Any field added to the class must also get a line here, or it
        /// silently keeps its stale value after every refresh.
        /// </summary>
        public void CopyFrom(CMarketWatchDataInfo f_objLorvaDexMarketWatchData)
        {
            #region [Transaction Header]

            // Both records must already hold a non-null m_objLorvaDexMsgHeader, because only its
            // members are assigned, never the header object itself. Only segment, instrument type
            // and timestamp are carried over, so any other header member of this record keeps its
            // previous value.
            m_objLorvaDexMsgHeader.m_nSegmentId = f_objLorvaDexMarketWatchData.m_objLorvaDexMsgHeader.m_nSegmentId;
            // The instrument type is taken from the source even if it differs from this record's.
            // Nothing here stops a row from becoming a different kind of instrument, so the caller
            // has to pair records that belong together.
            m_objLorvaDexMsgHeader.m_nInstrumentType = f_objLorvaDexMarketWatchData.m_objLorvaDexMsgHeader.m_nInstrumentType;
            // The timestamp is the source's message time, not the time this copy ran. After a
            // refresh the row reports the source's time, whenever the copy itself happened.
            m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_objLorvaDexMarketWatchData.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

            #endregion [Transaction Header]

            #region [Base Structure Fields]
            // If m_btSymbolInfo and the other m_bt fields are arrays or other reference types,
            // each of these assignments makes this record share the source's object instead of
            // holding its own. A later in-place write to that object through either record then
            // shows in both.
            m_btSymbolInfo = f_objLorvaDexMarketWatchData.m_btSymbolInfo;
            // Only element 0 of m_objBestBuySell is copied, and only these six members of it, so
            // other elements and other members keep their previous values. Both arrays must be
            // non-null and hold at least one element. If the source array is empty, this line
            // throws IndexOutOfRangeException after the header and m_btSymbolInfo have already
            // taken new values. Each member is written through [0], so this record's existing
            // element is updated in place whether the element type is a class or a struct.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexMarketWatchData.m_objBestBuySell[0].m_nBuyRate;
            // m_objInfofeedCOMEXNYMEXBestBidAsk is a separate array with the same element-0 rule,
            // and its four members are interleaved with the m_objBestBuySell lines. No line reads
            // a value written earlier in this method, so the order among them does not matter.
            m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate = f_objLorvaDexMarketWatchData.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate;
            // The _CCIL quantity and the plain quantity on the next line are separate members, and
            // both are copied. Neither is derived from the other here.
            m_objBestBuySell[0].m_nBuyQty_CCIL = f_objLorvaDexMarketWatchData.m_objBestBuySell[0].m_nBuyQty_CCIL;
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexMarketWatchData.m_objBestBuySell[0].m_nBuyQty;
            m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidVolume = f_objLorvaDexMarketWatchData.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexMarketWatchData.m_objBestBuySell[0].m_nSellRate;
            m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskRate = f_objLorvaDexMarketWatchData.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskRate;
            m_objBestBuySell[0].m_nSellQty_CCIL = f_objLorvaDexMarketWatchData.m_objBestBuySell[0].m_nSellQty_CCIL;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexMarketWatchData.m_objBestBuySell[0].m_nSellQty;
            m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskVolume = f_objLorvaDexMarketWatchData.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskVolume;
            // Open, high, low and close are copied as stored. Nothing checks that the low is below
            // the high or that open and close fall between them, so whatever relation the source's
            // values have carries over unchanged.
            m_nOpenRate = f_objLorvaDexMarketWatchData.m_nOpenRate;
            m_nHighRate = f_objLorvaDexMarketWatchData.m_nHighRate;
            m_nLowRate = f_objLorvaDexMarketWatchData.m_nLowRate;
            m_nCloseRate = f_objLorvaDexMarketWatchData.m_nCloseRate;
            m_nNoOfTrades = f_objLorvaDexMarketWatchData.m_nNoOfTrades;
            // Traded volume and traded value are copied independently. The value is not recomputed
            // from the volume and any rate, so the row keeps the pair exactly as the source held
            // it.
            m_nTradedVolume = f_objLorvaDexMarketWatchData.m_nTradedVolume;
            m_nTradedValue = f_objLorvaDexMarketWatchData.m_nTradedValue;
            m_nLastTradeQty = f_objLorvaDexMarketWatchData.m_nLastTradeQty;
            m_nLastTradeRate = f_objLorvaDexMarketWatchData.m_nLastTradeRate;
            m_nTotalBuyQty = f_objLorvaDexMarketWatchData.m_nTotalBuyQty;
            m_nTotalSellQty = f_objLorvaDexMarketWatchData.m_nTotalSellQty;
            m_btTradeValueFlag = f_objLorvaDexMarketWatchData.m_btTradeValueFlag;
            m_btTrend = f_objLorvaDexMarketWatchData.m_btTrend;
            // Circuit limits are copied alongside the rates without being checked against them. If
            // the source's last trade rate lies outside its limits, this row shows the same
            // mismatch.
            m_nLowerCircuitLimit = f_objLorvaDexMarketWatchData.m_nLowerCircuitLimit;
            m_nUpperCircuitLimit = f_objLorvaDexMarketWatchData.m_nUpperCircuitLimit;
            m_nWeightedAverage = f_objLorvaDexMarketWatchData.m_nWeightedAverage;
            m_nPreviousCloseRate = f_objLorvaDexMarketWatchData.m_nPreviousCloseRate;
            m_nOpenInterest = f_objLorvaDexMarketWatchData.m_nOpenInterest;
            // Identity fields such as m_nInstrumentIdentifier, m_nInstrumentId, m_nScripCode and
            // m_btUniqueIdentifier are overwritten like any other value. Nothing checks that both
            // records describe the same instrument, so copying across instruments makes this row
            // describe the source's instrument.
            m_nInstrumentIdentifier = f_objLorvaDexMarketWatchData.m_nInstrumentIdentifier;
            m_nIdentifierOfTheUnderlying = f_objLorvaDexMarketWatchData.m_nIdentifierOfTheUnderlying;
            m_btLastTradedTime = f_objLorvaDexMarketWatchData.m_btLastTradedTime;
            m_btPriceQuotationUnit = f_objLorvaDexMarketWatchData.m_btPriceQuotationUnit;
            m_btInstrument = f_objLorvaDexMarketWatchData.m_btInstrument;
            m_btCommodityStatus = f_objLorvaDexMarketWatchData.m_btCommodityStatus;
            // The multiplier fields, together with m_nConversionMultiplier and m_nTPPrecision
            // further down, come from the same snapshot as the rates. Whatever these values are
            // used for, they stay paired with the numbers they arrived with.
            m_nPriceMultiplier = f_objLorvaDexMarketWatchData.m_nPriceMultiplier;
            m_nStrikePriceMultiplier = f_objLorvaDexMarketWatchData.m_nStrikePriceMultiplier;
            // m_nNetChange and m_nPercentNetChange are copied, not recomputed from
            // m_nLastTradeRate and m_nPreviousCloseRate. The row shows exactly the change the
            // source held, even if it disagrees with the rates copied alongside it.
            m_nNetChange = f_objLorvaDexMarketWatchData.m_nNetChange;
            m_nPercentNetChange = f_objLorvaDexMarketWatchData.m_nPercentNetChange;
            m_btSeries = f_objLorvaDexMarketWatchData.m_btSeries;
            m_btSecurityStatus = f_objLorvaDexMarketWatchData.m_btSecurityStatus;
            m_nOnlineIndex = f_objLorvaDexMarketWatchData.m_nOnlineIndex;
            m_nPriceQuoteQuantity = f_objLorvaDexMarketWatchData.m_nPriceQuoteQuantity;
            m_nRegionCode = f_objLorvaDexMarketWatchData.m_nRegionCode;
            m_nContributorCode = f_objLorvaDexMarketWatchData.m_nContributorCode;
            m_nCityCode = f_objLorvaDexMarketWatchData.m_nCityCode;
            // m_nLastTradedTime and m_btLastTradedTime above are distinct fields, and both are set
            // from the source. A display reading either one gets the new value.
            m_nLastTradedTime = f_objLorvaDexMarketWatchData.m_nLastTradedTime;
            m_btCurrencyName = f_objLorvaDexMarketWatchData.m_btCurrencyName;
            // These four names have no m_ prefix. If they are properties rather than fields, their
            // getters and setters run here, so any logic in them takes part in the copy and can be
            // where it stops partway. m_nLifeTimeHighPrice and m_nLifeTimeLowPrice further down
            // are separate members that are copied on their own.
            Week52HighPrice = f_objLorvaDexMarketWatchData.Week52HighPrice;
            LifeTimeHighPrice = f_objLorvaDexMarketWatchData.LifeTimeHighPrice;
            Week52LowPrice = f_objLorvaDexMarketWatchData.Week52LowPrice;
            LifeTimeLowPrice = f_objLorvaDexMarketWatchData.LifeTimeLowPrice;
            // m_nNetChangeOI is copied as stored next to m_nOpenInterest and
            // m_nPreviousOpenInterest. It is not derived from their difference.
            m_nPreviousOpenInterest = f_objLorvaDexMarketWatchData.m_nPreviousOpenInterest;
            m_nNetChangeOI = f_objLorvaDexMarketWatchData.m_nNetChangeOI;
            m_nEPSTTM = f_objLorvaDexMarketWatchData.m_nEPSTTM;
            m_nNoOfShares = f_objLorvaDexMarketWatchData.m_nNoOfShares;
            m_nBookValue = f_objLorvaDexMarketWatchData.m_nBookValue;
            m_nNetSalesTTM = f_objLorvaDexMarketWatchData.m_nNetSalesTTM;
            m_nWeek52HighMsgTimeStamp = f_objLorvaDexMarketWatchData.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objLorvaDexMarketWatchData.m_nWeek52LowMsgTimeStamp;
            // The ratios and m_nMarketCap are copied rather than recomputed from m_nEPSTTM,
            // m_nNoOfShares, m_nBookValue or m_nNetSalesTTM. They match the source even when those
            // inputs and these results disagree.
            m_nPERatio = f_objLorvaDexMarketWatchData.m_nPERatio;
            m_nPSRatio = f_objLorvaDexMarketWatchData.m_nPSRatio;
            m_nMarketCap = f_objLorvaDexMarketWatchData.m_nMarketCap;
            m_nPriceBook = f_objLorvaDexMarketWatchData.m_nPriceBook;
            m_btISIN = f_objLorvaDexMarketWatchData.m_btISIN;
            m_btSettlementIndicator = f_objLorvaDexMarketWatchData.m_btSettlementIndicator;
            m_btInstrumentShortDescription = f_objLorvaDexMarketWatchData.m_btInstrumentShortDescription;
            // m_nLastTradePrice, m_nLastTradeQuantity and the totals that follow are separate from
            // m_nLastTradeRate, m_nLastTradeQty and m_nTradedVolume above. Each group is copied on
            // its own, so a display reading one group is unaffected by the other.
            m_nLastTradePrice = f_objLorvaDexMarketWatchData.m_nLastTradePrice;
            m_nLastTradeYieldRate = f_objLorvaDexMarketWatchData.m_nLastTradeYieldRate;
            m_nLastTradeQuantity = f_objLorvaDexMarketWatchData.m_nLastTradeQuantity;
            m_nTotalTradeQuantity = f_objLorvaDexMarketWatchData.m_nTotalTradeQuantity;
            m_nTotalTradedCount = f_objLorvaDexMarketWatchData.m_nTotalTradedCount;
            m_nTotalTradedValue = f_objLorvaDexMarketWatchData.m_nTotalTradedValue;
            m_nWeighttedAverageTradePrice = f_objLorvaDexMarketWatchData.m_nWeighttedAverageTradePrice;
            m_nWeightAverageTradeYieldRate = f_objLorvaDexMarketWatchData.m_nWeightAverageTradeYieldRate;
            m_nLastTradedTimeStamp = f_objLorvaDexMarketWatchData.m_nLastTradedTimeStamp;
            m_nTotalBuyCount = f_objLorvaDexMarketWatchData.m_nTotalBuyCount;
            m_nTotalSellCount = f_objLorvaDexMarketWatchData.m_nTotalSellCount;
            m_btBookIndicator = f_objLorvaDexMarketWatchData.m_btBookIndicator;
            m_btMarketWatchType = f_objLorvaDexMarketWatchData.m_btMarketWatchType;
            m_btInstrumentIssueFlag = f_objLorvaDexMarketWatchData.m_btInstrumentIssueFlag;
            m_btMarketTypes_CCIL = f_objLorvaDexMarketWatchData.m_btMarketTypes_CCIL;
            m_nTradedVolume_CCIL = f_objLorvaDexMarketWatchData.m_nTradedVolume_CCIL;
            // m_nTradeSeqNumber, m_nTradeSeqNo further down and m_nCCILTradeSeqNumber are three
            // different fields. Each takes the source's value, and none is compared with this
            // record's current value before it is overwritten.
            m_nTradeSeqNumber = f_objLorvaDexMarketWatchData.m_nTradeSeqNumber;
            m_nPreviousClosePrice = f_objLorvaDexMarketWatchData.m_nPreviousClosePrice;
            m_nPreviousCloseYieldRate = f_objLorvaDexMarketWatchData.m_nPreviousCloseYieldRate;
            // m_nLastTradedQty is a third last-quantity field next to m_nLastTradeQty and
            // m_nLastTradeQuantity. All three are assigned, so renaming or merging one of them
            // needs this method updated as well.
            m_nLastTradedQty = f_objLorvaDexMarketWatchData.m_nLastTradedQty;
            m_nWeightedAvgYieldRate = f_objLorvaDexMarketWatchData.m_nWeightedAvgYieldRate;
            m_nTradeSeqNo = f_objLorvaDexMarketWatchData.m_nTradeSeqNo;
            m_btSymbolType = f_objLorvaDexMarketWatchData.m_btSymbolType;
            m_nMaturityDate = f_objLorvaDexMarketWatchData.m_nMaturityDate;
            m_btBuySellIndicator = f_objLorvaDexMarketWatchData.m_btBuySellIndicator;
            m_btMBPType = f_objLorvaDexMarketWatchData.m_btMBPType;
            m_nPriceQNo = f_objLorvaDexMarketWatchData.m_nPriceQNo;
            m_btInstrumentIdentity = f_objLorvaDexMarketWatchData.m_btInstrumentIdentity;
            m_btInstrumentIndicator = f_objLorvaDexMarketWatchData.m_btInstrumentIndicator;
            m_btDealIndicator = f_objLorvaDexMarketWatchData.m_btDealIndicator;
            m_nSettlementDate = f_objLorvaDexMarketWatchData.m_nSettlementDate;
            m_nContractSeqNumber = f_objLorvaDexMarketWatchData.m_nContractSeqNumber;
            m_nDealSeqNumber = f_objLorvaDexMarketWatchData.m_nDealSeqNumber;
            // The borrow and lend quantities and rates here belong with the borrow/lend counts,
            // yields and order quantities further down. They are split across two runs of lines
            // but come from one source, so together they form one consistent set after the copy.
            m_nTotalBorrowQuantity = f_objLorvaDexMarketWatchData.m_nTotalBorrowQuantity;
            m_nTotalLendQuantity = f_objLorvaDexMarketWatchData.m_nTotalLendQuantity;
            m_nBestLendQuantity = f_objLorvaDexMarketWatchData.m_nBestLendQuantity;
            m_nBestLendRate = f_objLorvaDexMarketWatchData.m_nBestLendRate;
            m_nBestBorrowQuantity = f_objLorvaDexMarketWatchData.m_nBestBorrowQuantity;
            m_nBestBorrowRate = f_objLorvaDexMarketWatchData.m_nBestBorrowRate;
            m_nBestBorrowOrderQuantity = f_objLorvaDexMarketWatchData.m_nBestBorrowOrderQuantity;
            m_nFTCode = f_objLorvaDexMarketWatchData.m_nFTCode;
            m_btSymbolInfo = f_objLorvaDexMarketWatchData.m_btSymbolInfo;
            m_btSymbol = f_objLorvaDexMarketWatchData.m_btSymbol;
            m_btGroupName = f_objLorvaDexMarketWatchData.m_btGroupName;
            m_btScripId = f_objLorvaDexMarketWatchData.m_btScripId;
            m_nScripCode = f_objLorvaDexMarketWatchData.m_nScripCode;
            m_nContractExpiry = f_objLorvaDexMarketWatchData.m_nContractExpiry;
            m_nStrikePrice = f_objLorvaDexMarketWatchData.m_nStrikePrice;
            m_btOptionType = f_objLorvaDexMarketWatchData.m_btOptionType;
            m_btMarketType = f_objLorvaDexMarketWatchData.m_btMarketType;
            m_btExchangeSymbol = f_objLorvaDexMarketWatchData.m_btExchangeSymbol;
            m_nExpiryDate = f_objLorvaDexMarketWatchData.m_nExpiryDate;
            // m_nMsgType is a body field, not a header member. It is copied here with the other
            // base fields, independently of the three header values above.
            m_nMsgType = f_objLorvaDexMarketWatchData.m_nMsgType;
            m_nBestBorrowCount = f_objLorvaDexMarketWatchData.m_nBestBorrowCount;
            m_nBestLendCount = f_objLorvaDexMarketWatchData.m_nBestLendCount;
            m_nBestBorrowYieldRate = f_objLorvaDexMarketWatchData.m_nBestBorrowYieldRate;
            m_nBestLendOrderQuantity = f_objLorvaDexMarketWatchData.m_nBestLendOrderQuantity;
            m_nBestLendYieldRate = f_objLorvaDexMarketWatchData.m_nBestLendYieldRate;
            m_btBorrowLendIndicator = f_objLorvaDexMarketWatchData.m_btBorrowLendIndicator;
            m_nRateSerialNumber = f_objLorvaDexMarketWatchData.m_nRateSerialNumber;
            m_nBorrowingImpactCost = f_objLorvaDexMarketWatchData.m_nBorrowingImpactCost;
            m_nLandingImpactCost = f_objLorvaDexMarketWatchData.m_nLandingImpactCost;
            m_nLastYieldRate = f_objLorvaDexMarketWatchData.m_nLastYieldRate;
            m_nPreviousDayCloseYieldRate = f_objLorvaDexMarketWatchData.m_nPreviousDayCloseYieldRate;
            m_nPreviousDayVolume = f_objLorvaDexMarketWatchData.m_nPreviousDayVolume;
            m_nPreviousDayWeightAverageYieldRate = f_objLorvaDexMarketWatchData.m_nPreviousDayWeightAverageYieldRate;
            m_btCCILSymbol = f_objLorvaDexMarketWatchData.m_btCCILSymbol;
            m_btCCILInstrumentIdentifier = f_objLorvaDexMarketWatchData.m_btCCILInstrumentIdentifier;
            m_btCCILREPOIndicator = f_objLorvaDexMarketWatchData.m_btCCILREPOIndicator;
            m_btCCILTenureIndifier = f_objLorvaDexMarketWatchData.m_btCCILTenureIndifier;
            m_nAverageTradedPrice = f_objLorvaDexMarketWatchData.m_nAverageTradedPrice;
            m_nInstrumentId = f_objLorvaDexMarketWatchData.m_nInstrumentId;
            m_nTotalTurnover = f_objLorvaDexMarketWatchData.m_nTotalTurnover;
            // m_nASKRate and m_nBIDRate are plain fields, distinct from the rate members inside
            // the best-bid/ask array elements. Both kinds are copied from the same source in this
            // one pass.
            m_nASKRate = f_objLorvaDexMarketWatchData.m_nASKRate;
            m_nBIDRate = f_objLorvaDexMarketWatchData.m_nBIDRate;
            m_btSymbolDetailInfo = f_objLorvaDexMarketWatchData.m_btSymbolDetailInfo;
            m_btCBLOID = f_objLorvaDexMarketWatchData.m_btCBLOID;
            m_btLendBorrowIndicator = f_objLorvaDexMarketWatchData.m_btLendBorrowIndicator;
            m_btCCILSource = f_objLorvaDexMarketWatchData.m_btCCILSource;
            m_btTradeType = f_objLorvaDexMarketWatchData.m_btTradeType;
            m_btCompositeSymbol = f_objLorvaDexMarketWatchData.m_btCompositeSymbol;
            m_nConversionMultiplier = f_objLorvaDexMarketWatchData.m_nConversionMultiplier;
            m_nCCILTradeSeqNumber = f_objLorvaDexMarketWatchData.m_nCCILTradeSeqNumber;
            m_nContractType = f_objLorvaDexMarketWatchData.m_nContractType;
            m_btSymbolDescription = f_objLorvaDexMarketWatchData.m_btSymbolDescription;
            m_btSymbolShortDescription = f_objLorvaDexMarketWatchData.m_btSymbolShortDescription;
            m_btIndexName = f_objLorvaDexMarketWatchData.m_btIndexName;
            m_btTenor = f_objLorvaDexMarketWatchData.m_btTenor;
            m_nCouponRate = f_objLorvaDexMarketWatchData.m_nCouponRate;
            m_btRatings = f_objLorvaDexMarketWatchData.m_btRatings;
            m_nIndexCode = f_objLorvaDexMarketWatchData.m_nIndexCode;
            m_btSource = f_objLorvaDexMarketWatchData.m_btSource;
            m_btShortSymbol = f_objLorvaDexMarketWatchData.m_btShortSymbol;
            m_btShortSource = f_objLorvaDexMarketWatchData.m_btShortSource;
            m_nSettlementDays = f_objLorvaDexMarketWatchData.m_nSettlementDays;
            m_btRepoTerm = f_objLorvaDexMarketWatchData.m_btRepoTerm;
            m_btIssueName = f_objLorvaDexMarketWatchData.m_btIssueName;
            m_btIssueDescription = f_objLorvaDexMarketWatchData.m_btIssueDescription;
            m_nFacevalue = f_objLorvaDexMarketWatchData.m_nFacevalue;
            m_nIssueDate = f_objLorvaDexMarketWatchData.m_nIssueDate;
            m_nLastIPDate = f_objLorvaDexMarketWatchData.m_nLastIPDate;
            m_nNextIPDate = f_objLorvaDexMarketWatchData.m_nNextIPDate;
            m_btCreditRatings = f_objLorvaDexMarketWatchData.m_btCreditRatings;
            m_btCouponFrequency = f_objLorvaDexMarketWatchData.m_btCouponFrequency;
            m_btMCXSEDisplaySymbol = f_objLorvaDexMarketWatchData.m_btMCXSEDisplaySymbol;
            m_nAskYield = f_objLorvaDexMarketWatchData.m_nAskYield;
            m_nBidYield = f_objLorvaDexMarketWatchData.m_nBidYield;
            // The source's m_nMsgSequenceNo replaces this record's without comparison, and nothing
            // here compares timestamps either. An older snapshot copied over a newer one is
            // therefore accepted, and any ordering of refreshes has to be enforced by the caller.
            m_nMsgSequenceNo = f_objLorvaDexMarketWatchData.m_nMsgSequenceNo;
            m_nBidVolume = f_objLorvaDexMarketWatchData.m_nBidVolume;
            m_nAskVolume = f_objLorvaDexMarketWatchData.m_nAskVolume;
            m_nMidYield = f_objLorvaDexMarketWatchData.m_nMidYield;
            m_nPreviousCloseYield = f_objLorvaDexMarketWatchData.m_nPreviousCloseYield;
            m_btGeneralFeedTenor = f_objLorvaDexMarketWatchData.m_btGeneralFeedTenor;
            m_btDisplaySymbol = f_objLorvaDexMarketWatchData.m_btDisplaySymbol;
            m_btLongDescription = f_objLorvaDexMarketWatchData.m_btLongDescription;
            m_nLastUpdateTime = f_objLorvaDexMarketWatchData.m_nLastUpdateTime;
            m_btTradingUnit = f_objLorvaDexMarketWatchData.m_btTradingUnit;
            // The Prev fields are copied as stored. This method does not shift the current open,
            // high, low or volume into them, so they change only when the source's values do.
            m_nPrevHigh = f_objLorvaDexMarketWatchData.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexMarketWatchData.m_nPrevLow;
            m_nPrevOpen = f_objLorvaDexMarketWatchData.m_nPrevOpen;
            m_nPrevVolume = f_objLorvaDexMarketWatchData.m_nPrevVolume;
            m_nPrevValue = f_objLorvaDexMarketWatchData.m_nPrevValue;
            m_nTPPrecision = f_objLorvaDexMarketWatchData.m_nTPPrecision;
            m_nPrevImpliedVolatility = f_objLorvaDexMarketWatchData.m_nPrevImpliedVolatility;
            m_nPrevDelta = f_objLorvaDexMarketWatchData.m_nPrevDelta;
            m_nPrevDeliverableQuantity = f_objLorvaDexMarketWatchData.m_nPrevDeliverableQuantity;
            m_nPrevBeta = f_objLorvaDexMarketWatchData.m_nPrevBeta;
            m_nLifeTimeHighMsgTimeStamp = f_objLorvaDexMarketWatchData.m_nLifeTimeHighMsgTimeStamp;
            m_nLifeTimeLowMsgTimeStamp = f_objLorvaDexMarketWatchData.m_nLifeTimeLowMsgTimeStamp;
            m_nPreviousToPreviousDayClose = f_objLorvaDexMarketWatchData.m_nPreviousToPreviousDayClose;
            m_nBuyVolume = f_objLorvaDexMarketWatchData.m_nBuyVolume;
            m_nSellVolume = f_objLorvaDexMarketWatchData.m_nSellVolume;
            m_nListingDate = f_objLorvaDexMarketWatchData.m_nListingDate;
            m_nLastTradedVolume = f_objLorvaDexMarketWatchData.m_nLastTradedVolume;
            m_nTotalVolumeTraded = f_objLorvaDexMarketWatchData.m_nTotalVolumeTraded;
            m_btSeriesCode = f_objLorvaDexMarketWatchData.m_btSeriesCode;
            m_btCMEDisplaySymbol = f_objLorvaDexMarketWatchData.m_btCMEDisplaySymbol;
            m_nValue = f_objLorvaDexMarketWatchData.m_nValue;
            m_nQL = f_objLorvaDexMarketWatchData.m_nQL;
            m_nUnderlyingExpiryDate = f_objLorvaDexMarketWatchData.m_nUnderlyingExpiryDate;
            m_nIsSpreadToken = f_objLorvaDexMarketWatchData.m_nIsSpreadToken;
            m_btUnderlyingContract = f_objLorvaDexMarketWatchData.m_btUnderlyingContract;
            // m_objInfoFeedMCXBestBid and m_objInfoFeedMCXBestAsk are two more arrays that need a
            // non-null element 0 on both sides. If the source's bid array were empty, this line
            // would throw after every field above had been refreshed. Every field from here to the
            // end would then keep its old value while the row already shows the new header and
            // rates.
            m_objInfoFeedMCXBestBid[0].BestBidRate = f_objLorvaDexMarketWatchData.m_objInfoFeedMCXBestBid[0].BestBidRate;
            m_objInfoFeedMCXBestBid[0].BestBidVolume = f_objLorvaDexMarketWatchData.m_objInfoFeedMCXBestBid[0].BestBidVolume;
            // Only the rate and volume members of element 0 are copied for the ask array, as for
            // the bid array above. Every other element keeps its previous contents.
            m_objInfoFeedMCXBestAsk[0].BestAskRate = f_objLorvaDexMarketWatchData.m_objInfoFeedMCXBestAsk[0].BestAskRate;
            m_objInfoFeedMCXBestAsk[0].BestAskVolume = f_objLorvaDexMarketWatchData.m_objInfoFeedMCXBestAsk[0].BestAskVolume;
            m_btSecurityDescr = f_objLorvaDexMarketWatchData.m_btSecurityDescr;
            m_btUniqueIdentifier = f_objLorvaDexMarketWatchData.m_btUniqueIdentifier;
            m_nSeriesId = f_objLorvaDexMarketWatchData.m_nSeriesId;
            m_nBuyDepth = f_objLorvaDexMarketWatchData.m_nBuyDepth;
            m_nBuyWeightedAveragePrice = f_objLorvaDexMarketWatchData.m_nBuyWeightedAveragePrice;
            m_nSellWeightedAveragePrice = f_objLorvaDexMarketWatchData.m_nSellWeightedAveragePrice;
            m_nWeekClosePrice = f_objLorvaDexMarketWatchData.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objLorvaDexMarketWatchData.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objLorvaDexMarketWatchData.m_nWeekLowPrice;
            m_nWeekTotalTradedQty = f_objLorvaDexMarketWatchData.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objLorvaDexMarketWatchData.m_nWeekTotalTradeValue;
            m_btProductCode = f_objLorvaDexMarketWatchData.m_btProductCode;
            m_nSettlementPrice = f_objLorvaDexMarketWatchData.m_nSettlementPrice;
            m_btContractMonth = f_objLorvaDexMarketWatchData.m_btContractMonth;
            m_nMarketLot = f_objLorvaDexMarketWatchData.m_nMarketLot;
            m_nPrevATP = f_objLorvaDexMarketWatchData.m_nPrevATP;
            m_nPrevWAP = f_objLorvaDexMarketWatchData.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objLorvaDexMarketWatchData.m_nPrevSettlementPrice;
            m_nPrevLTP = f_objLorvaDexMarketWatchData.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objLorvaDexMarketWatchData.m_nPrevNoOfTrades;
            m_nPrevTotalTradeValue = f_objLorvaDexMarketWatchData.m_nPrevTotalTradeValue;
            m_nMonthHighPrice = f_objLorvaDexMarketWatchData.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objLorvaDexMarketWatchData.m_nMonthLowPrice;
            m_nLifeTimeHighPrice = f_objLorvaDexMarketWatchData.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objLorvaDexMarketWatchData.m_nLifeTimeLowPrice;
            m_nResidualDaysToMaturity = f_objLorvaDexMarketWatchData.m_nResidualDaysToMaturity;
            m_nWAP = f_objLorvaDexMarketWatchData.m_nWAP;
            m_nWAY = f_objLorvaDexMarketWatchData.m_nWAY;
            m_nSpreadOverGsec = f_objLorvaDexMarketWatchData.m_nSpreadOverGsec;
            m_nGSecBaseYield = f_objLorvaDexMarketWatchData.m_nGSecBaseYield;
            m_nEventForecast = f_objLorvaDexMarketWatchData.m_nEventForecast;
            m_btCountryName = f_objLorvaDexMarketWatchData.m_btCountryName;
            m_btEventFrequencyName = f_objLorvaDexMarketWatchData.m_btEventFrequencyName;
            m_btEventUnitName = f_objLorvaDexMarketWatchData.m_btEventUnitName;
            m_btEventPeriodName = f_objLorvaDexMarketWatchData.m_btEventPeriodName;
            m_nEventTime = f_objLorvaDexMarketWatchData.m_nEventTime;
            m_btDCETickSize = f_objLorvaDexMarketWatchData.m_btDCETickSize;
            m_btDCETradingUnit = f_objLorvaDexMarketWatchData.m_btDCETradingUnit;
            m_btDCEPriceQuote = f_objLorvaDexMarketWatchData.m_btDCEPriceQuote;
            m_nEffectiveDate = f_objLorvaDexMarketWatchData.m_nEffectiveDate;
            m_btCompanyName = f_objLorvaDexMarketWatchData.m_btCompanyName;
            // m_nCol1 to m_nCol5 get no special handling. Each takes the source's value directly,
            // like the rest of the base fields.
            m_nCol1 = f_objLorvaDexMarketWatchData.m_nCol1;
            m_nCol2 = f_objLorvaDexMarketWatchData.m_nCol2;
            m_nCol3 = f_objLorvaDexMarketWatchData.m_nCol3;
            m_nCol4 = f_objLorvaDexMarketWatchData.m_nCol4;
            m_nCol5 = f_objLorvaDexMarketWatchData.m_nCol5;
            m_nRegularLot = f_objLorvaDexMarketWatchData.m_nRegularLot;
            m_nPriceTick = f_objLorvaDexMarketWatchData.m_nPriceTick;
            m_nIssuedCapital = f_objLorvaDexMarketWatchData.m_nIssuedCapital;
            m_nFreezePercent = f_objLorvaDexMarketWatchData.m_nFreezePercent;
            m_btCompName = f_objLorvaDexMarketWatchData.m_btCompName;
            m_btBaseDeliveryCenter = f_objLorvaDexMarketWatchData.m_btBaseDeliveryCenter;
            // This is the last assignment inside the base-fields region. A new field copied after
            // the header block belongs above the region's closing marker, next to the other body
            // assignments.
            m_nSecurityType = f_objLorvaDexMarketWatchData.m_nSecurityType;
            #endregion [Base Structure Fields]
        }
    }
}
