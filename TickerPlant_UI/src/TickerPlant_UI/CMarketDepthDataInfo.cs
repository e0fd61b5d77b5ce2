/*
 * Holds one flat snapshot of a market-depth record for the UI, with fields for several exchanges'
 * feeds, so that one object type can carry any of them. The constructor preallocates the
 * fixed-width byte buffers and fills each depth array with empty entries, so later code can write
 * into slots without creating them. Each CopyFrom overload maps one feed structure onto the subset
 * of fields that feed uses. It copies fixed-width text with Buffer.BlockCopy and builds display
 * text in m_btSymbolInfo. Fields an overload does not touch keep what they held before, so a
 * reused instance can mix values from earlier copies.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_MCX_SE;


namespace TickerPlant_UI
{
    partial class CMarketDepthDataInfo
    {
        /// <summary>
        /// Created once in the constructor and never replaced. Each CopyFrom copies the incoming
        /// header into this same instance, so a reference taken earlier sees the new header values.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// Starts as a 151-byte buffer, but each CopyFrom replaces it with a new array sized
        /// exactly to its ASCII text. After the first copy its length varies, and a reference held
        /// from before a copy keeps the old bytes.
        /// </summary>
        public byte[] m_btSymbolInfo;
        /// <summary>
        /// 151-byte buffer. The BSE overload writes 13 bytes into it and the NSE debt overload 11;
        /// the remaining bytes stay as they were, which is zero on a fresh object.
        /// </summary>
        public byte[] m_btSymbol;
        /// <summary>
        /// 26-byte buffer that receives 3 bytes from the BSE overload only.
        /// </summary>
        public byte[] m_btGroupName;
        /// <summary>
        /// Set by the BSE overload, which also writes the code into the symbol text.
        /// </summary>
        public int m_nScripCode;
        /// <summary>
        /// Open, high, low and close are filled by both overloads, either from the BSE OHLC block
        /// or from the NSE debt OHLC block.
        /// </summary>
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
        public int m_nNoOfTrades;
        public int m_nTradedVolume;
        /// <summary>
        /// This Int64 traded value is filled only by the BSE overload. The NSE debt overload puts
        /// its turnover into the double m_nTotalTradedValue instead.
        /// </summary>
        public Int64 m_nTradedValue;
        /// <summary>
        /// The integer last trade rate is filled only by the BSE overload. The NSE debt overload
        /// writes the double m_nLastTradePrice instead.
        /// </summary>
        public int m_nLastTradeRate;
        public Int64 m_nTotalBuyQty;
        public Int64 m_nTotalSellQty;
        public byte m_btTradeValueFlag;
        public byte m_btTrend;
        public int m_nLowerCircuitLimit;
        public int m_nUpperCircuitLimit;
        public int m_nWeightedAverage;
        /// <summary>
        /// Set by both overloads. In the NSE debt overload it is assigned twice, and the later
        /// source is the one kept.
        /// </summary>
        public int m_nPreviousCloseRate;
        public Int64 m_nOpenIntrest;
        public int m_nNetChange;
        public double m_nNetChange_CCIL;  // D-#92361 -- 07/01/2020
        public double m_nPercentNetChange_CCIL;    // D-#92361 -- 07/01/2020
        public int m_nPercentageChange;

        /// <summary>
        /// Twenty slots, each created in the constructor. Both CopyFrom overloads fill only indexes
        /// 0 to 4, so slots 5 to 19 keep whatever they held before.
        /// </summary>
        public CTickerPlantBestBuySell[] m_objBestBuySell;

        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nContractExpiry;
        public int m_nStrikePrice;
        public double m_nStrikePriceMultiplier;
        public byte[] m_btOptionType;
        public byte[] m_btLastTradedTime;
        public byte[] m_btRateUnit;
        public int m_nQuotationSize;        
        public double m_nTotalTradeQuantity;
        public byte[] m_btISIN;
        public byte[] m_btInstrumentShortDescription;

        /// <summary>
        /// Five entries each, all created in the constructor. Neither CopyFrom overload here writes
        /// these arrays.
        /// </summary>
        public CInfoFeedMCXBestBid[] m_objInfoFeedMCXBestBid;    //for best bid
        public CInfoFeedMCXBestAsk[] m_objInfoFeedMCXBestAsk;    //for lowest ask

        public CInfoFeedACEBestBid[] m_objInfoFeedACEBestBid;
        public CInfoFeedACEBestAsk[] m_objInfoFeedACEBestAsk;

        public CInfoFeedNSELBestBid[] m_objInfoFeedNSELBestBid;
        public CInfoFeedNSELBestAsk[] m_objInfoFeedNSELBestAsk;

        public byte[] m_btInstrument;
        public byte[] m_btSymbolDetailInfo;
        public byte[] m_btSettlementIndicator;

        public CInfoFeedICEFuturesBestBidAsk[] m_objICEFuturesBestBidAsk;

        public CInfofeedCOMEXNYMEXBestBidAsk[] m_objInfofeedCOMEXNYMEXBestBidAsk;

        /// <summary>
        /// Set by the NSE debt overload to the reciprocal of the feed's multiplier. It is left
        /// unchanged when the feed sends zero, so a fresh object keeps 0.0.
        /// </summary>
        public Double m_nPriceMultiplier;
        public Double m_nAdditionalPriceMultiplier;
        public double m_nLastTradePrice;
        public double m_nLastTradedYieldRate;
        public double m_nTotalSellYieldRate;
        public double m_nTotalBuyYieldRate;
        public int m_nTotalTradedCount;
        public double m_nTotalTradedValue;
        public double m_nWeighttedAverageTradePrice;
        public int m_nLastTradedTimeStamp;
        public byte[] m_btMarketTypes_CCIL;

        public double m_nTradedVolume_CCIL;

        public double m_nCCILNetChange;
        public int m_nContractSeqNumber;
        public int m_nRateSerialNumber;
        public int m_nTotalLendQty;
        public int m_nTotalBorrowQty;
        public int m_nDealSeqNumber;
        public byte[] m_btBorrowLendIndicator;
        public byte[] m_btInstrumentIdentity;//20
        public double m_nLastTradedQty;//8
        /// <summary>
        /// Set to 1 by the NSE debt overload; the BSE overload leaves it as it was.
        /// </summary>
        public int m_nMsgType;
        public int m_nPriceQNo;//4
        public byte[] m_btMBPType;
        public byte[] m_btBuySellIndicator;


        /// <summary>
        /// Filled only by the NSE debt overload, together with m_nSettlementDate; the BSE overload
        /// does not set either date.
        /// </summary>
        public Int64 m_nMaturityDate;
        public byte m_btSymbolType;
        public double m_nPreviousCloseYieldRate;
        public int m_nTradeSeqNo;       
        public byte[] m_btInstrumentIssueFlag;
        public byte[] m_btMarketWatchType;
        public double m_nWeightedAvgYieldRate;
        public int m_nTotalBuyCount;
        public int m_nTotalSellCount;
        public byte[] m_btBookIndicator;
        public byte[] m_btDealIndicator;




        /// <summary>
        /// Receives the feed's settlement day value in the NSE debt overload.
        /// </summary>
        public int m_nSettlementDate;




        public double m_nTotalBorrowQuantity;
        public double m_nTotalLendQuantity;

        public double m_nBestLendQuantity;
        public double m_nBestLendRate;
        public double m_nBestBorrowQuantity;
        public double m_nBestBorrowRate;

        public byte[] m_btInstrumentIndicator;
        public byte[] m_btCBLOID;

        public double m_nLastTradeQuantity;
        public Int64 m_nLastTradeYieldRate;
        public Int64 m_nWeightAverageTradeYieldRate;
        public double m_nBestBorrowCount;
        public double m_nBestLendCount;
        public double m_nBorrowingImpactCost;
        public double m_nLandingImpactCost;
        public double m_nLastYieldRate;
        public double m_nPreviousDayCloseYieldRate;
        public double m_nPreviousDayVolume;
        public double m_nPreviousDayWeightAverageYieldRate;
        public byte[] m_btCCILSymbol;
        public byte[] m_btCCILSource;
        public byte[] m_btTradeType;
        public byte[] m_btCompositeSymbol;
        public byte[] m_btExchangeSymbol;
        public int m_nConversionMultiplier;
        public double m_nCCILTradeSeqNumber;

        public int m_nLastTradedTime;



        public double m_nCCILCallNetChange; // D-#98124 : Added for CCIL data.
        public double m_nCCILCallPercentageChange;  // D-#98124 : Added for CCIL data.


        public int m_nSessionIndicator;

        public int m_nPrevOI;

        /// <summary>
        /// The BSE overload fills this 52-week pair, while the NSE debt overload fills
        /// m_nWeek52HighPrice and m_nWeek52LowPrice. Readers must pick the pair that matches the
        /// feed the object was copied from.
        /// </summary>
        public int m_n52WeekHighPrice;
        public int m_n52WeekLowPrice;
        public int m_nInstrumentID;



        public byte[] m_btCCILREPOIndicator;
        public byte[] m_btCCILTenureIndifier;

        public double m_nValue;
        public double m_nPrevValue;
        public double m_nPrevVolume;
        public int m_nPrevOpen;
        public int m_nPrevHigh;
        public int m_nPrevLow;

        public double m_nDecimalLocator;

        public Int16 m_nIndicativeFlag;
        public int m_nUniqueIdentifier;
        public byte[] m_btSeries;

        public Int16 m_nTPPrecision;
        public byte[] m_btMCXSEDisplaySymbol;
        public byte[] m_btDisplaySymbol;
        public int m_nAssetTokenId;
        public int m_nBuyDepth;
        public int m_nBuyWeightedAveragePrice;
        public int m_nSellWeightedAveragePrice;
        public int m_nWeekClosePrice;
        public byte[] m_btInstrumentType;
        public int m_nContractTokenNo;
        public byte[] m_btUniqueIdentifier;
        public int m_nVWAP;
        public int m_nHighestBidPrice;
        public int m_nLowestAskPrice;
        public int m_nHighLimitPrice;
        public int m_nLowLimitPrice;
        public int m_nSettlementPrice;
        public int m_nAverageTradedPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevOpenPrice;
        public int m_nPrevATP;
        public byte[] m_btPriceQuotationUnit;
        public double m_nQL;





        public byte[] m_btInstrumentName;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nEPSTTM;
        public double m_nNoOfShare;
        public int m_nBookValue;
        public double m_nNetSalesTTM;
        public double m_nTBQ;
        public double m_nTSQ;
        /// <summary>
        /// Filled by the NSE debt overload; the BSE overload writes m_n52WeekHighPrice instead.
        /// </summary>
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;


        public short m_nMarketType;
        public byte[] m_btLTT;
        public int m_nUnderlyingUniqueIdentifier;
        public int m_nExpiryDate;
        public CInfoFeedBSECOMBestBid[] m_objInfoFeedBSECOMBestBid;

        public CInfoFeedBSECOMBestAsk[] m_objInfoFeedBSECOMBestAsk;

        public int m_nIsSpreadToken;
        public byte[] m_btProductMonth;

        //Added changes for IVR 12-08-2015
        public byte[] m_btSecurityDescr;
        public byte[] m_btUnderlyingUniqueIdentifier;
        //End


        public byte[] m_btUniqueIdentifier_DGCX;
        /// <summary>
        /// Both overloads fill the lifetime high and low prices, so these hold values for either
        /// feed.
        /// </summary>
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;


        public int m_nTBQ20;
        public int m_nTAQ20;
        public int m_nWABP;
        public int m_nWASP;
        public int m_nLastTradedPrice;
        public byte m_btMarketType;
        public int m_nPreviousClosePrice;
        public int m_nNSECOMFAOTimestamp;
        public byte m_btContractStatus;

        public int m_nTotalTurnover;
        public int m_nPrevOpenInterest;

        public CInfofeedNSECOMFAOBestBuy[] m_objInfofeedNSECOMFAOBestBuy;
        public CInfofeedNSECOMFAOBestSell[] m_objInfofeedNSECOMFAOBestSell;

        public CTickerPlantNSECOMFAOOHLC m_objTickerPlantNSECOMFAOOHLC;


        /// <summary>
        /// Not allocated in the constructor, so it is null after construction.
        /// </summary>
        public CTickerPlantBSECOMBestBuyBestSell[] m_objTickerPlantBSECOMBestBuyBestSell; //9161-BSECOM Trans Mode + Add stat msg for NSE & BSE ADD-ON
        public byte[] m_btDPRRating;  //9161-BSECOM Trans Mode + Add stat msg for NSE & BSE ADD-ON
        public CTickerPlantBSECOMOHLC m_objTickerPlantBSECOMOHLC;

        /// <summary>
        /// Each fixed-width text buffer is sized as its field width plus one byte. Each depth array
        /// is filled with new entries so CopyFrom can write into elements directly. Objects created
        /// here last for the object's lifetime unless a copy replaces them, as happens with
        /// m_btSymbolInfo.
        /// </summary>
        public CMarketDepthDataInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

            // Initial buffer only; both CopyFrom overloads replace this array.
            m_btSymbolInfo = new byte[150 + 1];
            m_btSymbol = new byte[150 + 1];
            m_btGroupName = new byte[25 + 1];

            m_objBestBuySell = new CTickerPlantBestBuySell[20];
            for (int i = 0; i <= (20 - 1); i++)
            {
                m_objBestBuySell[i] = new CTickerPlantBestBuySell();
            }


            m_objICEFuturesBestBidAsk = new CInfoFeedICEFuturesBestBidAsk[5 + 1];
            for (int i = 0; i < 5; i++)
            {
                m_objICEFuturesBestBidAsk[i] = new CInfoFeedICEFuturesBestBidAsk();
            }


            m_btLastTradedTime = new byte[30 + 1];
            m_btOptionType = new byte[2 + 1];
            m_btRateUnit = new byte[20 + 1];
            // 101-byte ISIN buffer, of which the NSE debt overload fills the first 26 bytes.
            m_btISIN = new byte[100 + 1];
            m_btInstrumentShortDescription = new byte[20 + 1];

            m_btInstrument = new byte[25 + 1];

            m_btSettlementIndicator = new byte[4 + 1];


            m_btBorrowLendIndicator = new byte[4 + 1];
            m_btInstrumentIdentity = new byte[20 + 1];
            m_btMarketTypes_CCIL = new byte[4 + 1];

            m_btMBPType = new byte[4 + 1];
            m_btBuySellIndicator = new byte[4 + 1];
            m_btInstrumentIssueFlag = new byte[4 + 1];
            m_btMarketWatchType = new byte[4 + 1];
            m_btBookIndicator = new byte[4 + 1];
            m_btDealIndicator = new byte[5 + 1];

            m_btInstrumentIndicator = new byte[4 + 1];
            m_btCBLOID = new byte[11 + 1];
            m_btCCILSymbol = new byte[4 + 1];
            m_btCCILSource = new byte[10 + 1];
            m_btTradeType = new byte[10 + 1];
            m_btCompositeSymbol = new byte[10 + 1];
            m_btExchangeSymbol = new byte[20 + 1];


            // The MCX bid and BSECOM bid arrays are allocated here, but their elements are filled
            // further down. Those loops index into these arrays, so this allocation must stay
            // before them or the loops throw NullReferenceException.
            m_objInfoFeedMCXBestBid = new CInfoFeedMCXBestBid[5];
            m_objInfoFeedBSECOMBestBid = new CInfoFeedBSECOMBestBid[5];


            m_btSymbolDetailInfo = new byte[200 + 1];
            m_btMCXSEDisplaySymbol = new byte[20 + 1];

            m_btInstrumentType = new byte[10 + 1];


            m_objTickerPlantNSECOMFAOOHLC = new CTickerPlantNSECOMFAOOHLC(); ;
            m_objTickerPlantBSECOMOHLC = new CTickerPlantBSECOMOHLC(); ;

            m_btCCILREPOIndicator = new byte[3 + 1];
            m_btCCILTenureIndifier = new byte[29 + 1];




            m_objInfofeedNSECOMFAOBestBuy = new CInfofeedNSECOMFAOBestBuy[5];
            for (int i = 0; i <= (5 - 1); i++)
            {
                m_objInfofeedNSECOMFAOBestBuy[i] = new CInfofeedNSECOMFAOBestBuy();
            }
            m_objInfofeedNSECOMFAOBestSell = new CInfofeedNSECOMFAOBestSell[5];
            for (int i = 0; i <= (5 - 1); i++)
            {
                m_objInfofeedNSECOMFAOBestSell[i] = new CInfofeedNSECOMFAOBestSell();
            }
            // Fills the BSECOM bid array that was allocated earlier in the constructor.
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedBSECOMBestBid[i] = new CInfoFeedBSECOMBestBid();
            }
            m_objInfoFeedBSECOMBestAsk = new CInfoFeedBSECOMBestAsk[5];
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedBSECOMBestAsk[i] = new CInfoFeedBSECOMBestAsk();
            }

            // Fills the MCX bid array allocated near the top of the constructor.
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedMCXBestBid[i] = new CInfoFeedMCXBestBid();
            }

            m_objInfoFeedMCXBestAsk = new CInfoFeedMCXBestAsk[5];
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedMCXBestAsk[i] = new CInfoFeedMCXBestAsk();
            }

            m_btDisplaySymbol = new byte[30 + 1];

            // Ten entries, against five for each of the separate bid and ask arrays.
            m_objInfofeedCOMEXNYMEXBestBidAsk = new CInfofeedCOMEXNYMEXBestBidAsk[10];

            for (int i = 0; i < 10; i++)
            {

                m_objInfofeedCOMEXNYMEXBestBidAsk[i] = new CInfofeedCOMEXNYMEXBestBidAsk();
            }
            m_btUniqueIdentifier = new byte[30 + 1];


            m_objInfoFeedACEBestBid = new CInfoFeedACEBestBid[5];
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedACEBestBid[i] = new CInfoFeedACEBestBid();
            }
            m_objInfoFeedACEBestAsk = new CInfoFeedACEBestAsk[5];
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedACEBestAsk[i] = new CInfoFeedACEBestAsk();
            }
            m_objInfoFeedNSELBestBid = new CInfoFeedNSELBestBid[5];
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedNSELBestBid[i] = new CInfoFeedNSELBestBid();
            }

            m_objInfoFeedNSELBestAsk = new CInfoFeedNSELBestAsk[5];
            for (int i = 0; i < 5; i++)
            {
                m_objInfoFeedNSELBestAsk[i] = new CInfoFeedNSELBestAsk();
            }

            m_btSeries = new byte[2 + 1];
            m_btPriceQuotationUnit = new byte[20 + 1];
            m_btInstrumentName = new byte[10 + 1];

            m_btLTT = new byte[30 + 1];

            m_btProductMonth = new byte[10 + 1];


            //Added changes for IVR 12-08-2015
            m_btSecurityDescr = new byte[25 + 1];
            m_btUnderlyingUniqueIdentifier = new byte[64 + 1];

            m_btUniqueIdentifier_DGCX = new byte[64 + 1];

            m_btDPRRating = new byte[23 + 1];
        }


        /// <summary>
        /// Maps a BSE market picture onto this object: the header, symbol and group text, OHLC,
        /// volumes, circuit limits, five depth levels, and 52-week and lifetime extremes. The
        /// source scrip id must hold at least 13 bytes and the group name at least 3, or
        /// Buffer.BlockCopy throws ArgumentException.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
        {
            // Copies into the existing header object rather than replacing it.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode;
            // Copies exactly 13 bytes; the other bytes of m_btSymbol stay as they were.
            System.Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0, m_btSymbol, 0, 13);
            System.Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0, m_btGroupName, 0, 3);

            // Builds the display text as scrip id, scrip code and group separated by single
            // spaces, with trailing null characters trimmed from both byte fields. For example,
            // scrip id bytes 'ABC' followed by nulls, code 500001 and group 'A' give 'ABC 500001
            // A'.
            string strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId) + " " + f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode.ToString() + " " + CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName);
            // ASCII encoding turns any character above 127 into '?'. The resulting array replaces
            // the preallocated buffer.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolInfo);

            m_nScripCode = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode;
            // OHLC values come from the nested OHLC block inside the picture detail.
            m_nOpenRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate;
            m_nHighRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate;
            m_nNoOfTrades = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfTrades;
            m_nTradedVolume = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume;
            m_nTradedValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedValue;
            m_nLastTradeRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeRate;
            m_nTotalBuyQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalBuyQty;
            m_nTotalSellQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalSellQty;

            m_btTradeValueFlag = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTradeValueFlag;

            m_btTrend = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTrend;
            m_nLowerCircuitLimit = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLowerCircuitLimit;
            m_nUpperCircuitLimit = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nUpperCircuitLimit;
            m_nWeightedAverage = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage;
            m_nPreviousCloseRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate;

            // The feed's last trade quantity is stored in a double field.
            m_nLastTradedQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty;
            // Only the first five depth levels come from the feed. The source array must have at
            // least five entries or indexing throws IndexOutOfRangeException.
            for (int lnJ = 0; lnJ < 5; lnJ++)
            {
                m_objBestBuySell[lnJ].m_nBuyQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[lnJ].m_nBuyQty;
                m_objBestBuySell[lnJ].m_nSellQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[lnJ].m_nSellQty;
                m_objBestBuySell[lnJ].m_nBuyRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[lnJ].m_nBuyRate;
                m_objBestBuySell[lnJ].m_nSellRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[lnJ].m_nSellRate;
            }

            //Added new fields.
            m_n52WeekHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowPrice;
        }

        /// <summary>
        /// Function for copying the NSE debt touchline structure
        /// </summary>
        /// <param name="f_objTickerPlantNSEDEBTTouchline">structure containing data</param>
        public void CopyFrom(CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantMsgHeader);
            m_nMsgType = 1;
            m_nFTCode = f_objTickerPlantNSEDEBTTouchline.m_nFTCode;
            // Copies 7 instrument bytes and 11 symbol bytes, so each source array must be at least
            // that long.
            System.Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            m_nMaturityDate = f_objTickerPlantNSEDEBTTouchline.m_nMaturityDate;
            m_nSettlementDate = f_objTickerPlantNSEDEBTTouchline.m_nSettlementDay;

            // For i from 0 to 4, level i pairs the buy price and quantity from the best-buy array
            // with the sell price and quantity from the best-sell array at the same index.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[i].m_nBestBuyOrderPrice;
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestBuy[i].m_nBestBuyOrderQty;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[i].m_nBestSellOrderPrice;
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTBestSell[i].m_nBestSellOrderQty;
            }

            // Goes into the double m_nLastTradePrice, not the integer m_nLastTradeRate that the
            // BSE overload uses.
            m_nLastTradePrice = f_objTickerPlantNSEDEBTTouchline.m_nLastTradedPrice;
            // Total traded quantity is stored in m_nTradedVolume, the same field the BSE overload
            // fills.
            m_nTradedVolume = f_objTickerPlantNSEDEBTTouchline.m_nTotalTradedQty;
            m_nOpenRate = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nOpenPrice;
            m_nHighRate = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nLowPrice;
            m_nCloseRate = f_objTickerPlantNSEDEBTTouchline.m_objTickerPlantNSEDEBTOHLC.m_nClosePrice;
            // Average traded price is stored in m_nWeightedAverage, the field the BSE overload
            // fills from its weighted average.
            m_nWeightedAverage = f_objTickerPlantNSEDEBTTouchline.m_nAverageTradedPrice;
            m_nTotalBuyQty = f_objTickerPlantNSEDEBTTouchline.m_nTotalBuyQty;
            m_nTotalSellQty = f_objTickerPlantNSEDEBTTouchline.m_nTotalSellQty;

            // Turnover goes into the double m_nTotalTradedValue; the Int64 m_nTradedValue is left
            // untouched.
            m_nTotalTradedValue = f_objTickerPlantNSEDEBTTouchline.m_nTotalTurnover;

            m_nPreviousCloseRate = f_objTickerPlantNSEDEBTTouchline.m_nPreviousClosePrice;

            // The field stores the reciprocal, so a multiplier of 100 gives 0.01. A zero
            // multiplier skips the assignment, avoiding a double division that would yield
            // infinity, and the field keeps its previous value.
            if (f_objTickerPlantNSEDEBTTouchline.m_nPriceMultiplier != 0)
                m_nPriceMultiplier = 1 / (Convert.ToDouble(f_objTickerPlantNSEDEBTTouchline.m_nPriceMultiplier));

            // Copies 26 ISIN bytes into the 101-byte buffer; the rest keep their earlier contents.
            System.Buffer.BlockCopy(f_objTickerPlantNSEDEBTTouchline.m_btISIN, 0, m_btISIN, 0, 26);

            m_nPrevOpen = f_objTickerPlantNSEDEBTTouchline.m_nPrevOpenPrice;
            m_nPrevHigh = f_objTickerPlantNSEDEBTTouchline.m_nPrevHighPrice;
            m_nPrevLow = f_objTickerPlantNSEDEBTTouchline.m_nPrevLowPrice;
            // This overwrites the value set from m_nPreviousClosePrice above. The previous close
            // kept after the call is therefore the feed's m_nPrevClosePrice.
            m_nPreviousCloseRate = f_objTickerPlantNSEDEBTTouchline.m_nPrevClosePrice;
            m_nPreviousDayVolume = f_objTickerPlantNSEDEBTTouchline.m_nPrevTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantNSEDEBTTouchline.m_nWeekClosePrice;

            // Fills the m_nWeek52 pair, not the m_n52Week pair that the BSE overload writes.
            m_nWeek52HighPrice = f_objTickerPlantNSEDEBTTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantNSEDEBTTouchline.m_nWeek52LowPrice;

            m_nLifeTimeHighPrice = f_objTickerPlantNSEDEBTTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantNSEDEBTTouchline.m_nLifeTimeLowPrice;
            string lnSymbol = "";

            // The display text here is only the unique symbol with trailing nulls removed, unlike
            // the BSE overload's three-part text. The empty initial value is always replaced by
            // this assignment.
            lnSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEDEBTTouchline.m_btUniqueSymbol);
            // Replaces the preallocated buffer with an array sized to the symbol's ASCII length;
            // any character above 127 becomes '?'.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(lnSymbol);
        }

    }
}
