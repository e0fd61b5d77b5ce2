using System;
using TickerPlant_Common;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_CCIL;
namespace TickerPlant_UI
{
    /// <summary>
    /// One market-watch row shared by three feeds. Each CopyFrom overload overwrites only the
    /// fields its feed carries, so fields from an earlier message stay in place. The byte arrays
    /// and m_objBestBuySell must be allocated before any CopyFrom call.
    /// </summary>
    public partial class CMarketWatchDataInfo
    {
        // These fields repeat the ones of TickerPlant_UI/CMarketWatchDataInfo.cs, which holds the fuller
        // set (same names and types) and the constructor: left out here, the CopyFrom overloads below stay.
#if CMARKETWATCHDATAINFO_8_FIELDS
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSymbolInfo;
        public byte[] m_btSymbol;
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
        public int m_nNoOfTrades;
        public int m_nTradedVolume;
        public long m_nTradedValue;
        public int m_nLastTradeQty;
        public int m_nLastTradeRate;
        public long m_nTotalBuyQty;
        public long m_nTotalSellQty;
        public int m_nWeightedAverage;
        public int m_nPreviousCloseRate;
        public long m_nOpenInterest;
        public CInfoFeedBestBuySell[] m_objBestBuySell;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nContractExpiry;
        public double m_nStrikePrice;
        public byte[] m_btOptionType;
        public byte[] m_btLastTradedTime;
        public byte[] m_btPriceQuotationUnit;
        public byte[] m_btInstrument;
        public byte m_btMarketType;
        public double m_nPriceMultiplier;
        public byte[] m_btExchangeSymbol;
        public double m_nNetChange;
        public double m_nPercentNetChange;
        public int m_nMsgType;
        public int m_nRegionCode;
        public int m_nContributorCode;
        public int m_nCityCode;
        public int m_nLastTradedTime;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int m_nPreviousOpenInterest;
        public byte[] m_btISIN;
        public byte[] m_btSettlementIndicator;
        public byte[] m_btInstrumentShortDescription;
        public long m_nLastTradePrice;
        public long m_nLastTradeYieldRate;
        public long m_nLastTradeQuantity;
        public long m_nTotalTradeQuantity;
        public int m_nTotalTradedCount;
        public long m_nTotalTradedValue;
        public long m_nWeighttedAverageTradePrice;
        public long m_nWeightAverageTradeYieldRate;
        public int m_nLastTradedTimeStamp;
        public int m_nTotalBuyCount;
        public int m_nTotalSellCount;
        public byte[] m_btBookIndicator;
        public byte[] m_btMarketWatchType;
        public byte[] m_btInstrumentIssueFlag;
        public byte[] m_btMarketTypes_CCIL;
        public double m_nTradedVolume_CCIL;
        public int m_nTradeSeqNumber;
        public long m_nPreviousClosePrice;
        public long m_nPreviousCloseYieldRate;
        public double m_nLastTradedQty;
        public int m_nTradeSeqNo;
        public byte m_btSymbolType; 
        public long m_nMaturityDate;
        public byte[] m_btBuySellIndicator;
        public byte[] m_btMBPType;
        public int m_nPriceQNo;
        public int m_nAverageTradedPrice;
        public double m_nTotalTurnover;
        public int m_nASKRate;
        public int m_nBIDRate;
        public int m_nCouponRate;
        public byte[] m_btSource;
        public byte[] m_btShortSource;
        public byte[] m_btMCXSEDisplaySymbol;
        public int m_nAskYield;
        public int m_nBidYield;
        public double m_nPrevHigh;
        public double m_nPrevLow;
        public double m_nPrevOpen;
        public double m_nPrevVolume;
        public int m_nMarketLot;
        public int m_nWAP;
        public int m_nWAY;
        public double m_nDatedColumn1;
        public double m_nDatedColumn2;
        public double m_nDatedColumn3;
        public double m_nDatedColumn4;
        public double m_nDatedColumn5;
#endif

        /// <summary>
        /// Fills the row from an interest-rate futures touchline. It builds a display symbol from
        /// name plus expiry date and the quotation unit text.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEIRDTouchline f_objLorvaDexMCXSEIRDTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexMCXSEIRDTouchline.m_nFTCode;
            // BlockCopy with fixed lengths throws unless both arrays hold at least that many
            // bytes.
            System.Buffer.BlockCopy(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSESymbol, 0, m_btSymbol, 0, 21);
            m_nHighRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate;
            m_nOpenInterest = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEOpenInterest;
            m_nLowRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate;
            m_nCloseRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSECloseRate;
            m_nOpenRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEOpenRate;
            m_nLastTradeRate = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSELastTradedRate;
            m_nOpenInterest = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEOpenInterest;
            m_nPreviousCloseRate = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEPreviousCloseRate;
            System.Buffer.BlockCopy(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSELastTradedTime, 0, m_btLastTradedTime, 0, 26);
            System.Buffer.BlockCopy(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSEOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEContractExpiry;
            m_nIdentifierOfTheUnderlying = f_objLorvaDexMCXSEIRDTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objLorvaDexMCXSEIRDTouchline.m_nInstrumentIdentifier;
            m_nLastTradeQty = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSELastTradedVolume;
            m_nMarketLot = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEQuotationSize;
            m_nStrikePrice = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEStrikePrice;
            m_nWeightedAverage = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEAverageTradedRate;
            m_nTradedValue = Convert.ToInt64(f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEValue);
            m_nTradedVolume = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSETotalVolumeTraded;
            // Turnover is shown in millions to two decimals. For example, 12,345,678 becomes
            // 12.35.
            m_nTotalTurnover = Math.Round(f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEValue / 1000000.0, 2);
            m_nAverageTradedPrice = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEAverageTradedRate;
            m_nLastTradedQty = f_objLorvaDexMCXSEIRDTouchline.m_nMCXSELastTradedVolume;
            m_nNoOfTrades = f_objLorvaDexMCXSEIRDTouchline.m_nNumberOfTrades;
            m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexMCXSEIRDTouchline.m_nTotalBidQty);
            m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexMCXSEIRDTouchline.m_nTotalAskQty);
            // Five levels each for bids and asks. The source and destination arrays need at least
            // five entries.
            for (int l_nLoop = 0; l_nLoop < 5; l_nLoop++)
            {
                m_objBestBuySell[l_nLoop].m_nBuyQty = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[l_nLoop].m_nBestBidVolume;
                m_objBestBuySell[l_nLoop].m_nBuyRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[l_nLoop].m_nBestBidRate;
            }
            for (int l_nLoop = 0; l_nLoop < 5; l_nLoop++)
            {
                m_objBestBuySell[l_nLoop].m_nSellQty = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[l_nLoop].m_nBestAskVolume;
                m_objBestBuySell[l_nLoop].m_nSellRate = f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[l_nLoop].m_nBestAskRate;
            }
            // This feed always uses a fixed multiplier of 0.0001, regardless of the message.
            m_nPriceMultiplier = 0.0001;
            System.DateTime l_Date = new System.DateTime(1970, 1, 1);
            string l_strSymbol = "";
            // Expiry is in seconds from 1 Jan 1970, and zero means no expiry. For example, 86400
            // appends " 02JAN1970" to the display symbol.
            if (f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEContractExpiry != 0)
            {
                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSEDisplaySymbol)
                    + " " + l_Date.AddSeconds(f_objLorvaDexMCXSEIRDTouchline.m_nMCXSEContractExpiry).ToString("ddMMMyyyy").ToUpper();
            }
            else
            {
                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSEDisplaySymbol);
            }
            // The display symbol is rebuilt as a new array of exactly the string's length, not
            // copied into a fixed buffer.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbol);
            // The instrument name is written only for this instrument type. Other types keep the
            // bytes already in m_btInstrument.
            if (f_objLorvaDexMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (int)MCXSE_INS_TYPE.MCXSECOMMODITY_INSTRUMENTTYPE_FUTIRD)
            {
                byte[] l_btTemp = System.Text.Encoding.ASCII.GetBytes("FUTIRD");
                System.Buffer.BlockCopy(l_btTemp, 0, m_btInstrument, 0, l_btTemp.Length);
            }
            // Every copy marks the row as an add message, whatever the incoming message says.
            m_nMsgType = (int)CDSConstants.EN_ADD_MOD_DEL.AD;
            string l_TempstrPriceUnit = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSERateUnit);
            // An empty unit leaves m_btPriceQuotationUnit unchanged. Otherwise the raw six bytes
            // are copied first and then overlaid with "1 " plus the unit. For example, a unit of
            // "KG" starts the field with "1 KG".
            if (l_TempstrPriceUnit != "")
            {
                System.Buffer.BlockCopy(f_objLorvaDexMCXSEIRDTouchline.m_btMCXSERateUnit, 0, m_btPriceQuotationUnit, 0, 6);
                string l_strQuote = "1";
                string l_strRateunit = l_strQuote + " " + l_TempstrPriceUnit;
                byte[] l_TempByte = System.Text.Encoding.ASCII.GetBytes(l_strRateunit);
                System.Buffer.BlockCopy(l_TempByte, 0, m_btPriceQuotationUnit, 0, l_TempByte.Length);
            }
            Week52HighPrice = f_objLorvaDexMCXSEIRDTouchline.m_nWeek52Highprice;
            Week52LowPrice = f_objLorvaDexMCXSEIRDTouchline.m_nWeek52Lowprice;
            m_nPreviousOpenInterest = f_objLorvaDexMCXSEIRDTouchline.m_nPreviousOI;
            m_btMCXSEDisplaySymbol = f_objLorvaDexMCXSEIRDTouchline.m_btMCXSEDisplaySymbol;


            m_nPrevHigh = f_objLorvaDexMCXSEIRDTouchline.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexMCXSEIRDTouchline.m_nPrevLow;
            m_nPrevOpen = f_objLorvaDexMCXSEIRDTouchline.m_nPrevOpen;
            m_nPrevVolume = f_objLorvaDexMCXSEIRDTouchline.m_nPrevVolume;
        }
        /// <summary>
        /// Fills the row from a money-market contributor quote: rates, OHLC, source names and one
        /// level of bid/ask.
        /// </summary>
        public void CopyFrom(CTickerPlantMoneyMarketTouchline f_objLorvaDexMoneyMarketTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexMoneyMarketTouchline.m_nFTCode;
            m_nASKRate = f_objLorvaDexMoneyMarketTouchline.m_nAskRate;
            m_nBIDRate = f_objLorvaDexMoneyMarketTouchline.m_nBidRate;
            m_nCityCode = f_objLorvaDexMoneyMarketTouchline.m_nCityCode;
            m_nContributorCode = f_objLorvaDexMoneyMarketTouchline.m_nContributorCode;
            m_nLastTradeRate = f_objLorvaDexMoneyMarketTouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objLorvaDexMoneyMarketTouchline.m_nLastTradedTime;
            // Net change and percent change update only when a close rate is present. A zero close
            // keeps the row's previous change values.
            if (f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nCloseRate != 0)
            {
                m_nNetChange = f_objLorvaDexMoneyMarketTouchline.m_nNetChange;
                m_nPercentNetChange = f_objLorvaDexMoneyMarketTouchline.m_nPercentNetChange;
            }
            m_nPreviousCloseRate = f_objLorvaDexMoneyMarketTouchline.m_nPreviousCloseRate;
            m_nPriceMultiplier = f_objLorvaDexMoneyMarketTouchline.m_nPriceMultiplier;
            m_nRegionCode = f_objLorvaDexMoneyMarketTouchline.m_nRegionCode;
            m_nCloseRate = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nCloseRate;
            m_nHighRate = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nLowRate;
            m_nOpenRate = f_objLorvaDexMoneyMarketTouchline.m_objTickerPlantMoneyMarketsOHLC.m_nOpenRate;
            // This feed has a single quote level, so only slot 0 of the book is filled. Slots 1 to
            // 4 keep whatever they held before.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexMoneyMarketTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexMoneyMarketTouchline.m_nAskRate;
            string l_strSymbol = "";
            l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMoneyMarketTouchline.m_btSymbolInfo);
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbol);
            System.Buffer.BlockCopy(f_objLorvaDexMoneyMarketTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            m_nMsgType = (int)CDSConstants.EN_ADD_MOD_DEL.AD;
            // Source names are copied at fixed widths of 101 and 7 bytes, so both arrays must be
            // at least that long.
            System.Buffer.BlockCopy(f_objLorvaDexMoneyMarketTouchline.m_btSourceName, 0, m_btSource, 0, 101);
            System.Buffer.BlockCopy(f_objLorvaDexMoneyMarketTouchline.m_btShortSourceName, 0, m_btShortSource, 0, 7);
        }
        /// <summary>
        /// Fills the row from a bond order-matching touchline. It builds the display symbol from
        /// description, type, maturity, market, book and settlement, and reads the coupon rate from
        /// that symbol.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILRBINDSOMTouchline f_objLorvaDexCCILRBINDSOMTouchline)
        {
            //Header Part
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader);
            //OHLC Part
            m_nHighRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nHighTradePrice);
            // Symbol type is "Y" for yield-quoted or "P" for price-quoted. The comparisons below
            // are made against this null-trimmed text.
            string l_SymbolType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btSymbolType); 
           
            m_nOpenRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nOpenTradePrice);
            m_nLowRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nLowTradePrice);
            m_nCloseRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDSOMTradeOHLC.m_nCloseTradePrice);
            //Trade Variables Part
            m_nFTCode = f_objLorvaDexCCILRBINDSOMTouchline.m_nFTCode;
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btISIN, 0, m_btISIN, 0, 101);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentShortDescription, 0, m_btInstrumentShortDescription, 0, 21);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrument, 0, m_btInstrument, 0, 5);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, 5);
            // A zero multiplier in the message falls back to 0.0001, so displayed prices are never
            // scaled by zero.
            if (f_objLorvaDexCCILRBINDSOMTouchline.m_nPriceMultiplier == 0)
            {
                m_nPriceMultiplier = 0.0001;
            }
            else
            {
                m_nPriceMultiplier = f_objLorvaDexCCILRBINDSOMTouchline.m_nPriceMultiplier;
            }
            m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalBuyQuantity);
            m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalSellQuantity);
            m_nLastTradePrice = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradePrice);
            m_nLastTradeYieldRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradeYieldRate);
            m_nLastTradedQty = Convert.ToDouble(f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradeQuantity);
            m_nTotalTradeQuantity = Convert.ToInt64(f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradeQuantity);
            m_nTotalTradedCount = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradedCount;
            m_nTotalTradedValue = Convert.ToInt64(f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradedValue);
            // This value is replaced a few lines below by the same product, computed from the
            // message field directly.
            m_nTotalTurnover = m_nTotalTradedValue * 10.0;
            m_nWeighttedAverageTradePrice = Convert.ToInt64(f_objLorvaDexCCILRBINDSOMTouchline.m_nWeighttedAverageTradePrice);
            m_nWAY = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nWeightAverageTradeYieldRate);
            m_nLastTradedTimeStamp = f_objLorvaDexCCILRBINDSOMTouchline.m_nLastTradedTimeStamp;
            m_nWAP = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nWeighttedAverageTradePrice);
            m_nDatedColumn1 = f_objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn1;
            m_nDatedColumn2 = f_objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn2;
            m_nDatedColumn3 = f_objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn3;
            m_nDatedColumn4 = f_objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn4;
            m_nDatedColumn5 = f_objLorvaDexCCILRBINDSOMTouchline.m_nDatedColumn5;
            m_nTotalBuyCount = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalBuyCount;
            m_nTotalSellCount = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalSellCount;
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btMarketType, 0, m_btMarketTypes_CCIL, 0, 5);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btBookIndicator, 0, m_btBookIndicator, 0, 5);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btMarketWatchType, 0, m_btMarketWatchType, 0, 5);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentIssueFlag, 0, m_btInstrumentIssueFlag, 0, 5);
            m_nTradeSeqNo = f_objLorvaDexCCILRBINDSOMTouchline.m_nTradeSeqNumber;
            m_nPreviousClosePrice = Convert.ToInt64(f_objLorvaDexCCILRBINDSOMTouchline.m_nPreviousClosePrice);
            // Previous close comes from the yield or the price, depending on symbol type. For any
            // other type the earlier value stays.
            if (l_SymbolType == "Y")
            {
                m_nPreviousCloseRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nPreviousCloseYieldRate);
            }
            else if (l_SymbolType == "P")
            {
                m_nPreviousCloseRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nPreviousClosePrice);
            }
            m_nPreviousCloseYieldRate = Convert.ToInt64(f_objLorvaDexCCILRBINDSOMTouchline.m_nPreviousCloseYieldRate);
            m_btSymbolType = f_objLorvaDexCCILRBINDSOMTouchline.m_btSymbolType;
            // A zero or negative maturity leaves the earlier stored maturity unchanged.
            if (f_objLorvaDexCCILRBINDSOMTouchline.m_nMaturityDate > 0)
            {
                m_nMaturityDate = f_objLorvaDexCCILRBINDSOMTouchline.m_nMaturityDate;
            }
            m_nTradedVolume_CCIL = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradeQuantity;
            // Worked example: a traded value of 1234 becomes a turnover of 12340. This line sets
            // the final m_nTotalTurnover.
            m_nTotalTurnover = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradedValue * 10.0;
         
            //For various trade information part
            m_nAverageTradedPrice = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nWeighttedAverageTradePrice);
            //M-B-P Part
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btBuySellIndicator, 0, m_btBuySellIndicator, 0, 5);
            System.Buffer.BlockCopy(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_btMBPType, 0, m_btMBPType, 0, 5);
            m_nPriceQNo = f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_nPriceSeqNumber;
            m_nNoOfTrades = f_objLorvaDexCCILRBINDSOMTouchline.m_nTotalTradedCount;
            m_nMsgType = (int)CDSConstants.EN_ADD_MOD_DEL.AD;
            string l_strInstrument = "NDSOM";
            string l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrumentShortDescription);
            string l_strSymbolInfo = "";
            string l_strInstType = "";
            string l_strSettFlag = "";
            string l_strMarketType = "";
            string l_strBookInd = "";

            if (f_objLorvaDexCCILRBINDSOMTouchline.m_nMaturityDate != 0)
            {
                // Maturity is counted in seconds from 1 Jan 1980. For example, 86400 gives
                // "02JAN1980".
                System.DateTime l_NewDate = Convert.ToDateTime("01/01/1980");
                // This reads the field m_nMaturityDate, not the message. The field is set above
                // only when the message value is positive, so that assignment must stay before
                // this line.
                l_NewDate = l_NewDate.AddSeconds(m_nMaturityDate);
                string l_strDate = l_NewDate.Date.ToString("ddMMMyyyy").ToUpper();
                // Only the first two characters are kept. Substring throws if fewer than two
                // remain after trailing nulls are removed.
                l_strInstType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btInstrument).Substring(0, 2);
                l_strMarketType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btMarketType);
                l_strBookInd = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btBookIndicator);
                // Also needs at least two characters. The two-letter code is turned into the
                // displayed settlement text below.
                l_strSettFlag = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILRBINDSOMTouchline.m_btSettlementIndicator).Substring(0, 2);
                // "T1" becomes "T+1" and "T2" becomes "T+2". Any other code shows as blank, which
                // leaves a trailing space in the symbol text.
                if (l_strSettFlag == "T1")
                {
                    l_strSettFlag = "T+1";
                }
                else if (l_strSettFlag == "T2")
                {
                    l_strSettFlag = "T+2";
                }
                else
                {
                    l_strSettFlag = "";
                }
                if (l_SymbolType == "Y")
                {
                    // This one symbol is shown by its short description alone, with no suffix or
                    // extra parts.
                    if (l_strSymbol != "10Y GSEC YLD")
                    {
                        l_strSymbolInfo = l_strSymbol + "Y" + " " + l_strInstrument + " " + l_strInstType + " "
                                                      + l_strDate + " " + l_strMarketType + " " + l_strBookInd
                                                      + " " + l_strSettFlag;
                    }
                    else
                        l_strSymbolInfo = l_strSymbol;
                }
                else
                {
                    l_strSymbolInfo = l_strSymbol + " " + l_strInstrument + " " + l_strInstType + " " + l_strDate
                                                  + " " + l_strMarketType + " " + l_strBookInd + " " + l_strSettFlag;
                }

            }
            // Yield-quoted symbols get a "Y" suffix and take their average from the yield rate.
            // All other types use the weighted average trade price.
            if (l_SymbolType == "Y")
            {
                m_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_strSymbol+"Y");
                m_nAverageTradedPrice = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nWeightAverageTradeYieldRate);
            }
            else
            {
                m_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_strSymbol);
                m_nAverageTradedPrice = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_nWeighttedAverageTradePrice);
            }
            // Five book levels. Both source arrays and m_objBestBuySell need at least five
            // elements.
            for (int l_nloop = 0; l_nloop < 5; l_nloop++)
            {
                m_objBestBuySell[l_nloop].m_nBuyQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[l_nloop].m_nBuyQuantity);
                m_objBestBuySell[l_nloop].m_nBuyRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[l_nloop].m_nBuyPrice);
                // Bid and ask yield always come from level 0, not the loop index. Repeating them
                // on each pass does not change the result.
                m_nBidYield = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMBuyBestFive[0].m_nBuyYieldRate);
                m_objBestBuySell[l_nloop].m_nSellQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[l_nloop].m_nSellQuantity);
                m_objBestBuySell[l_nloop].m_nSellRate = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[l_nloop].m_nSellPrice);
                m_nAskYield = Convert.ToInt32(f_objLorvaDexCCILRBINDSOMTouchline.m_objTickerPlantCCILRBINDOMMarketByPrice.m_objTickerPlantCCILRBINDOMSellBestFive[0].m_nSellYieldRate);
            }
            // l_strSymbolInfo is filled only when the maturity date is nonzero. Otherwise
            // m_btSymbolInfo and m_nCouponRate keep the values from the previous message.
            if (l_strSymbolInfo != "" && l_strSymbolInfo != null)
            {
                m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbolInfo);
                // Instruments whose type code is "TB" always get a coupon rate of 0. Every other
                // type tries to parse one.
                if (l_strInstType.Trim() != "TB")
                {
                    // The coupon is read from the first space-separated token of the built symbol
                    // text. That token is the short description, with "Y" appended for yield
                    // symbols.
                    string[] l_strSymbolSplit = l_strSymbolInfo.Split(' ');
                    if (l_strSymbolSplit.Length > 0)
                    {
                        if (l_strSymbolSplit[0].Trim() != "")
                        {
                            double l_nCouponRate = 0;
                            if (Double.TryParse(l_strSymbolSplit[0].Trim(), out l_nCouponRate))
                            {
                                // Worked example: a first token of "7.26" parses to 7.26, times
                                // 10000 is 72600. Convert.ToInt32 rounds to the nearest integer.
                                // If the token does not parse, m_nCouponRate keeps its earlier
                                // value.
                                m_nCouponRate = Convert.ToInt32(l_nCouponRate * 10000);
                            }
                        }
                    }
                }
                else
                {
                    m_nCouponRate = 0;
                }
            }
        }
    }
}
