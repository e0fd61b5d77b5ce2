using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace TickerPlant_BFX
{
    #region BSE_FAO_User_Manual_2.6.2.4
    /* To establish Transmission Control Protocol (TCP) Connection. A TCP connection is also called as Point to Point 
    * Connection. In both the modes the sequence to fetch the data is as follows:                                   */

    /* Control Broadcast Message Structure */ 
    /* For ControlBroadcast Request */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXFAOProfileReq
    {
        /// <summary>
        /// Fields are laid out in declaration order with no gaps. Reordering, retyping or inserting
        /// a field moves every byte that follows it in the message.
        /// </summary>
        public Int32 FTCode;
        public Int32 IdentifierOfTheUnderlying;
        /// <summary>
        /// OptionType is carried as raw bytes rather than a string, so the marshaller does no text
        /// encoding or terminator handling. The array assigned here must hold exactly 3 bytes, or
        /// Marshal.StructureToPtr rejects it because the length differs from SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXFAOCntrlBCastReqMsg  //for Control Broadcast Request
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16    MessageTag;
        /// <summary>
        /// NoOfRecords gives how many entries of the fixed block of 50 the receiver should read.
        /// The block is always sent at full length, whatever the count.
        /// </summary>
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedBFXFAOProfileReq[] BFXFAOProfileReq;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXFAOIndicesProfileReq
    {
        public Int32 FTCode;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXFAOIndicesCntrlBCastReqMsg  //for Control Broadcast Request
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedBFXFAOIndicesProfileReq[] BFXFAOIndicesProfileReq;
    }

    /* Heart Beat Message Structure (For Both TCP Point to Point and UDP Multicast Connections) */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXHeartBeat   // for TCP Point to Point Connection
    {
        /// <summary>
        /// The header is private, but the marshaller still copies it. Sequential layout includes
        /// non-public fields, so it keeps its place on the wire.
        /// </summary>
        TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
    };

    /* Touchline Message Structure */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXBestBuySell // Best 1 buying or selling for FAO
    {
        public Int32 BuyQty;
        public Int32 BuyPrice;
        public Int32 SellQty;
        public Int32 SellPrice;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXOHLC // Today’s Open, Highest, Lowest and Closing Price in the order listed.
    {
        public Int32 OpenPrice;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosePrice;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXFAOTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader      InfoFeedMsgHeader;
        public Int32                      FTCode;
        public Int32                      InstrumentIdentifier;
        public Int32                      IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]               Symbol;
        public Int32                      ExpiryDate;
        public Int32                      StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]               OptionType;
        public Int16                PriceMultiplier;
        /// <summary>
        /// This block holds 6 best-price entries back to back.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedBFXBestBuySell[]             InfoFeedBFXBestBuySell;
        /// <summary>
        /// TotalBidQty and TotalAskQty are 8-byte Int64 values, unlike the 4-byte counts around
        /// them. Swapping the type changes the offset of every field after them.
        /// </summary>
        public Int64                     TotalBidQty;
        public Int64                     TotalAskQty;
        public Int32                      NumberOfTrades;
        public Int32                  LTP;
        public Int32                  LTQ;
        /// <summary>
        /// LTT is a fixed 21-byte field. It stays 21 bytes even when the text inside it is shorter.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]               LTT;
        public Int32                      ATP;
        public Int32                      TTQ;
        public Int32                      OI;
        /// <summary>
        /// Embedded by value, so these 16 bytes sit inline at this point in the message.
        /// </summary>
        public tagInfoFeedBFXOHLC       InfoFeedBFXOHLC;
        public Int64                     Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   PQU;                //Price Quotation Unit
        public Int64                     QL;                 //Quotation Lot
        public Int32                      PCP; // Percent Change (+/-) from the previous closing price
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   UnderlyingContract;
        public Int32                      UnderlyingExpiryDate;
        public Int32                      IsSpreadToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   Series;
    };


    /* Market Statistics Structure */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXMarketStatistics
    {
        /// <summary>
        /// This field is private but still marshalled in sequence, so it occupies the header bytes
        /// at the start.
        /// </summary>
        TickerPlant_Common.tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public Int32                      FTCode;
        public Int32                      InstrumentIdentifier;
        public Int32                      IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   Symbol;
        public Int32                      ExpiryDate;
        public Int32                      StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   OptionType;
        public Int16                    PriceMultiplier;
        /// <summary>
        /// This private block is still part of the layout. Its 16 bytes lie between PriceMultiplier
        /// and TTQ.
        /// </summary>
        tagInfoFeedBFXOHLC              InfoFeedBFXOHLC;     // Today’s Open, Highest, Lowest and Closing Price in the order listed.
        public Int32                      TTQ;                // total Traded quantity in the instrument
        public Int64                     Value;              // total value of the Contract traded in the market (In trading cycle) including Strike price for Options
        // On FTContract Remaining fields
        public Int32                      PCP;                // Percent Change (+/-) from the previous closing price
        public Int32                      LifeTimeHighPrice;  // The highest price of the instruments ever traded since it opened for trading. 
                                                            // This has to be updated whenever there is trade at a price higher than the current high price.
        public Int32                      LifeTimeLowPrice;   // The lowest price at which the instrument has been traded since they opened for trading. 
                                                            //This has to be updated whenever there is trade at a price lower than the current Low price.
        public Int32                      SettlementPrice;    /* This is the last traded Settlement price Quotation. When a instrument is not traded continuously, 
                                                            * this Settlement price has to be used as a Theoretical price for computing PROFIT and LOSS */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   LUT;                // Last Update Time of Traded Price or Quantity (Time is in milli seconds)
        // Fields populated using SECURITY / FTCONTRACT file and FTINDICES Index
        public Int32                      NoOfTrades;         // Number of trades so far in the Iinstrument

        public Int32                      OI;                 // number of open interest at a point of time
        public Int32                      ATP;                // average traded price traded in the instrument
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   UnderlyingContract;    // put the underlying contract for which the particular scrip is derivative of 
                                                            //Example: for BSE-SENSEX would be SENSEX. And for GOLD would be GOLD
        public Int32                      UnderlyingExpiryDate; // Blank for Index Future, this will have the expiry date of the underlying Contract
                                                            /* Should be set to the Expiry Date of underlying futures contract for 
                                                            * Option on Futures and left blank for Options on Index 
                                                            * This will have the expiry date of the underlying Contract for Future of Options series */
        public Int32                      BusinessDate;       /* Business Date instrument is traded or apt date as per the latest ‘CloseOfBook’ (Day Start) */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   InstrumentName;     // FUTIDX, FUTOPT, OPTIDX, OPTSTK, FUTSTK
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   Series;
    };

    /* Additional Info / Option Analytics */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXFAOAdditionalInfo
    {

        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        public Int32 InstrumentIdentifier;
        public Int32 IdentifierOfTheUnderlying;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public Int16 PriceMultiplier;
        public Int32 PrevLTP;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PrevClosePrice;
        public Int32 PrevATP;
        public Int32 PrevWAP;
        public Int32 PrevSettlementPrice;
        public Int32 PrevOpenInterest;
        public Int32 PrevNoOfTrades;
        public Int32 PrevTotalTradedQty;
        /// <summary>
        /// PrevTotalTradeValue is an 8-byte IEEE double, while WeekTotalTradeValue below is an
        /// Int64 of the same size. Changing either type keeps the size but changes how the bytes
        /// are read.
        /// </summary>
        public double PrevTotalTradeValue;
        public Int32 WeekTotalTradedQty;
        public Int64 WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
        public Int32 WeekHighMsgTimeStamp;
        public Int32 WeekLowMsgTimeStamp;
        public Int32 Week52HighMsgTimeStamp;
        public Int32 Week52LowMsgTimeStamp;
        public Int32 LifeTimeHighMsgTimeStamp;
        public Int32 LifeTimeLowMsgTimeStamp;
    };

    /* Index Structure */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXIndex
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader      InfoFeedMsgHeader;
        public Int32                      FTCode;
        public Int32                      InstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   IndexName;
        public Int16                    PriceMultiplier;
        public Int32                      LTP; // Index Value
        public tagInfoFeedBFXOHLC       InfoFeedBFXOHLC;   // Today’s Open, Highest, Lowest and Closing Price in the order listed. (Index Open, High, Low & Close)
        public Int32                      PCI; // Percent Change (+/-) from the previous closing price
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   InstrumentName;
    };

    /* Index Statistics / Option Analytics */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXIndexAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public Int32                      FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   IndexName;
        public Int16                    PriceMultiplier;
        public Int32                      PrevOpenPrice;
        public Int32                      PrevHighPrice;
        public Int32                      PrevLowPrice;
        public Int32                      PrevClosePrice;
        public Int32                      WeekClosePrice;
        public Int32                      WeekHighPrice;
        public Int32                      WeekLowPrice;
        public Int32                      MonthHighPrice;
        public Int32                      MonthLowPrice;
        public Int32                      Week52HighPrice;
        public Int32                      Week52LowPrice;
        public Int32                      Week52HighMsgTimeStamp;
        public Int32                      Week52LowMsgTimeStamp;
        public Int32                      LifeTimeHighPrice;
        public Int32                      LifeTimeLowPrice;
        public Int32                      WeekHighMsgTimeStamp;
        public Int32                      WeekLowMsgTimeStamp;
        public Int32                      LifeTimeHighMsgTimeStamp;
        public Int32                      LifeTimeLowMsgTimeStamp;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXFAOMultiIndexAdditionalInfo // To Sending 10 Index Statistics
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 NumberOfRecords;    /* Number of Records present in this packet */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedBFXIndexAdditionalInfo[] IndexAdditionalInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXFAOMultiAdditionalInfo // To Sending 10 Option Analytics
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 NumberOfRecords;    /* Number of Records present in this packet */
        /* The Structure conatains Option Analysis Data
         * The DataCount indicates the names of Number of Structures present in the
         * Packet. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedBFXFAOAdditionalInfo[] BFXFAOAdditionalInfo;
    }
    /* Scrip Master Structure */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXScripDetail
    {
        public Int32                  FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[]               RecordType;
        public Int32                  InstrumentId;
        public Int32                  UniqueIdentifier;
        public Int32                  UnderlyingUniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]               ProductCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]               UnderlyingAsset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]               UnderlyingGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]               OptionType;
        public Int32                  StrikePrice;
        public Int32                  ContractExpiry;
        public Int32                  BasePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]               ProductDescription;
        public Int32                  QuotationQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public Byte[]               QuotationUnit;
        /// <summary>
        /// The Reserved fields have no meaning in this code, but their bytes must stay in place so
        /// that the fields after them keep their offsets.
        /// </summary>
        public Int32                  Reserved1;
        public Int32                  Reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public Byte[]               Reserved3;
        public Int32                  Reserved4;
        public Int32                  TradableLot;
        public Int32                  PriceTick;
        public Int32                  NearMonthProduct;
        public Int32                  FarMonthProduct;
        public Int32                  ProductStartDate;
        public Int32                  ProductEndDate;
        public Int32                  TenderStartDate;
        public Int32                  TenderEndDate;
        public Int32                  DeliveryStartDate;
        public Int32                  DeliveryEndDate;
        public Int32                  ExpiryProcessDate;
        /// <summary>
        /// Single Byte fields take exactly one byte each. Widening one to Int32 adds 3 bytes and
        /// shifts everything after it.
        /// </summary>
        public Byte                 MarginIndicator;
        public Int32                  RegularBuyMargin;
        public Int32                  RegularSellMargin;
        public Int32                  SpecialBuyMargin;
        public Int32                  SpecialSellMargin;
        public Int32                  TenderBuyMargin;
        public Int32                  TenderSellMargin;
        public Int32                  DeliveryBuyMargin;
        public Int32                  DeliverySellMargin;
        public Int32                  LimitForAllClient;
        public Int32                  LimitForOnlyAllClient;
        public Int32                  LimitForOnlyAllOwn;
        public Int32                  LimitPerClientAccount;
        public Int32                  LimitPerOwnAccount;
        public Byte                 SpreadBenefitAllowed;
        public Byte                 RecordDeleted;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]               Remarks;
        /// <summary>
        /// The numerator and denominator pairs are carried as given. Nothing here divides by the
        /// denominators, so a zero value is passed through unchanged.
        /// </summary>
        public Int32                  PriceNumerator;
        public Int32                  PriceDenominator;
        public Int32                  GeneralNumerator;
        public Int32                  GeneralDenominator;
        public Int32                  LotNumerator;
        public Int32                  LotDenominator;
        public Int32                  DecimalLocator;
        public Int32                  BlockDeal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public Byte[]               TradingCurrencyCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public Byte[]               SettlingCurrency;
        public Int32                  DeliveryWeight;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public Byte[]               DeliveryUnit;
        public Int32                  LastUpdateTime;
        /// <summary>
        /// RealTimeProcessFlag and TPPrecision are 2-byte Int16 values placed between wider fields.
        /// </summary>
        public Int16                 RealTimeProcessFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public Byte[]               DisplaySymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public Byte[]               Description;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[]               SpreadMonth;
        public Int16                TPPrecision;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]               ContractMonth;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader     InfoFeedMsgHeader;
        public tagInfoFeedBFXScripDetail        ScripDetail;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXScripMasterDownloadReq
    {
        TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32          LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXMultiScripInfo  // To Sending 10 Scrip Master Details
    {
        /// <summary>
        /// One packet carries up to 10 scrip records. NumberOfRecords says how many of them hold
        /// data.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 NumberOfRecords;   /* Number of Records present in this packet */
        /* The Structure conatains Scrip Master Details. The NumberOfRecords indicates
         * the names of Number of Structures present in the Packet. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedBFXScripDetail[] ScripDetail;
    }

    /* Index Master Structure */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXIndexMaster
    {
        public Int32      FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public Byte[]   IndexName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public Byte[]   IndexLName;
        public Int16    UpdateFlag;
        public Int32      CreationTime;
        public Int32      LastUpdateTime;
        public Int32      SegmentId;
        public Int32      InstrumentType;
        public Int32      IndexOrder;
        public Int32      InstrumentId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXIndexMasterInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader      InfoFeedMsgHeader;
        public tagInfoFeedBFXIndexMaster        IndexMasterDetail;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXIndexMasterDownloadReq
    {
        TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32          LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXMultiIndexMaster  // To Sending 10 Index Master Details
    {
        /// <summary>
        /// One packet carries up to 10 index master records. NoOfRecords says how many of them hold
        /// data.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 NoOfRecords;   /* Number of Records present in this packet */
        /* The Structure conatains Index Master Details. The NoOfRecords indicates
         * the names of Number of Structures present in the Packet. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedBFXIndexMaster[] IndexMasterDetail;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBFXFAONOMDTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader      InfoFeedMsgHeader;
        public Int32                      FTCode;
        public Int32                      InstrumentIdentifier;
        public Int32                      IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   Symbol;
        public Int32                      ExpiryDate;
        public Int32                      StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   OptionType;
        public Int16                    PriceMultiplier;
        public tagInfoFeedBFXBestBuySell    InfoFeedBFXBestBuySell;
        public Int32                      LTP;
        public Int32                      LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   LTT;
        public Int32                      ATP;
        public Int32                      TTQ;
        public Int32                      OI;
        public tagInfoFeedBFXOHLC           InfoFeedBFXOHLC;
        public Int64                     Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   PQU;                //Price Quotation Unit
        public Int64                     QL;                 //Quotation Lot
        public Int32                      PCP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   UnderlyingContract;
        public Int32                      UnderlyingExpiryDate;
        public Int32                      IsSpreadToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   Series;
    };

    /// <summary>
    /// This struct has no StructLayout attribute, so it gets the default layout. It is not
    /// interchangeable as bytes with the packed struct of the same shape below, even though both
    /// hold two Int32 fields.
    /// </summary>
    public struct CTickerPlantBFXPreviousHighLow
    {
        public Int32 High;
        public Int32 Low;
    };


    #endregion
    #region To process Market Activity

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfofeedBFXWAPInfo
    {
        public Int32 SumOfLTQ;
        public Int32 SumOfLTPAndLTQ;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfofeedBFXPreviousHighLow
    {
        public Int32 High;
        public Int32 Low;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfofeedBFXFAOMktMovementInfo
    {
        tagInfoFeedBFXFAOTouchline BFXFAOTouchlineInfo;
        tagInfofeedBFXPreviousHighLow BFXFAOPreviousHighLow;
        tagInfofeedBFXWAPInfo BFXFAOWAPInfo;
    }

    #endregion
    #region To process session information
    /* Session Info Strucutre*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfofeedBFXFAOSessionInfo
    {
        public Int32 SegmentId;
        public Int32 InstrumentType;
        public Int32 SessionStartTime1;
        public Int32 SessionEndTime1;
        public Int32 SessionTypeCode;
        public Int32 CurrentDate;
        public Int32 LastUpdateTime;
        public Int32 UpdateFlag;
    }
    #endregion
};
