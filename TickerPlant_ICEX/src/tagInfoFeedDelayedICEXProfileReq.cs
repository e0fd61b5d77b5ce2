/*
 * Defines the fixed binary layouts of the ICEX info-feed messages: profile requests, control
 * broadcast requests, touchline quotes with market depth, previous-period statistics and contract
 * (scrip) details. Every struct is sequential with Pack = 1, so fields sit back to back in
 * declaration order with no padding, and any field's offset is the sum of the sizes declared
 * before it. The message structs open with the shared header from TickerPlant_Common, followed by
 * an instrument key (FTCode, UniqueIdentifier, Symbol, ExpiryDate, StrikePrice, OptionType). The
 * smaller structs (profile request, OHLC, best bid and ask) are embedded inside the larger ones.
 * Text is held in managed byte arrays, so moving these structs to or from a buffer needs the
 * marshaller with these attributes rather than a plain memory copy.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_ICEX
{
    /// <summary>
    /// Adds a minute delay after a profile request. The embedded request fills the first 77 bytes
    /// (4 + 31 + 31 + 4 + 4 + 3), TimeDelayInMinutes sits at offset 77, and the whole struct is 81
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack= 1)]
    public struct tagInfoFeedDelayedICEXProfileReq
    {
        /// <summary>
        /// Declared without public, yet it is still marshalled as the leading part of the layout.
        /// </summary>
        tagInfoFeedICEXProfileReq InfoFeedICEXProfileReq;
        public int TimeDelayInMinutes;
    }

    /// <summary>
    /// Holds previous-session, week, month, 52-week and lifetime figures for one instrument. It
    /// uses the same header and key prefix as the touchline messages. Prices and quantities are
    /// int, and the two trade values are double.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
       
        public int FTCode;
        /// <summary>
        /// ByValArray with SizeConst = 31 embeds exactly 31 bytes inline. When marshalling to
        /// unmanaged memory, an array shorter than that makes the marshaller throw, so text must be
        /// padded out to the full length first.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;

        //New entries for future use by NSEFO only.
        public short PriceMultiplier;
        public short StrikePriceMultiplier;
        //New entries ends here.

        public int PrevLTP;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PrevClosePrice;
        public int PrevATP;
        public int PrevWAP;
        public int PrevSettlementPrice;
        public int PrevOpenInterest;
        public int PrevNoOfTrades;
        public int PrevTotalTradedQty;
        /// <summary>
        /// An 8-byte double that starts right after the preceding int, because Pack = 1 removes the
        /// alignment padding a default layout would add.
        /// </summary>
        public double PrevTotalTradeValue;
        public int WeekTotalTradedQty;
        public double WeekTotalTradeValue;
        public int WeekClosePrice;
        public int WeekHighPrice;
        public int WeekLowPrice;
        public int MonthHighPrice;
        public int MonthLowPrice;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int LifeTimeHighPrice;
        public int LifeTimeLowPrice; 
    }

    /// <summary>
    /// Twelve bytes made of three ints. It appears once at the end of the NOMD touchline and as a
    /// five-entry array in the full touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXBestAsk
    {
        public int AskQty;
        public int AskPrice;
        public int NoOfOrder;
    }

    /// <summary>
    /// Field for field the same shape as the best ask, so the two are identical in bytes; only the
    /// struct and field names tell the sides apart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXBestBid
    {
        public int BidQty;
        public int BidPrice;
        public int NoOfOrder;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        /// <summary>
        /// Always marshalled as 50 entries of 77 bytes, 3850 bytes after the header, MessageTag and
        /// NoOfRecords, whatever value NoOfRecords holds. The message length therefore does not
        /// change with the record count.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public tagInfoFeedICEXProfileReq[] ICEXProfileReq;
    }

    /// <summary>
    /// Matches tagInfoFeedICEXTouchline field for field up to SettlementDate. It then ends with one
    /// best bid and one best ask instead of the totals, trade count and five-level depth.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXNOMDTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;

        /// <summary>
        /// Counting from the end of the header, FTCode is at 0, UniqueIdentifier at 4, Symbol at
        /// 35, ExpiryDate at 66, StrikePrice at 70, OptionType at 74 and PriceMultiplier at 77.
        /// These are the same offsets as in tagInfoFeedICEXProfileReq for the shared fields.
        /// </summary>
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;

        //New entries for future use by NSEFO only.
        public short PriceMultiplier;
        public short StrikePriceMultiplier;
        //New entries ends here.

        public int LTP;
        public int LTQ;
        /// <summary>
        /// LTT is carried as 31 bytes of text, not as a numeric field like ExpiryDate.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] LTT;
        public int VWAP;
        public int TTQ;
        public int OI;
        /// <summary>
        /// Embedded inline as 16 bytes, so open, high, low and close sit directly between OI and
        /// Value.
        /// </summary>
        public tagInfoFeedICEXOHLC InfoFeedICEXOHLC;
        public double Value;
        public int HighestBidPrice;
        public int LowestAskPrice;
         //New entries for future use by NSEFO only.
        public int HighLimitPrice;
        public int LowLimitPrice;
        public int PCP;
        public int SettlementPrice;
        public int SettlementDate;
        //New entries ends here.      
        public tagInfoFeedICEXBestBid InfoFeedICEXBestBid;
        public tagInfoFeedICEXBestAsk InfoFeedICEXBestAsk;
    }

    /// <summary>
    /// Four consecutive ints, 16 bytes with no padding, reused inline by both touchline layouts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXOHLC
    {
        public int OpenPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosePrice;
    }

    /// <summary>
    /// Instrument key of 77 bytes used in request messages. The same six fields in the same order
    /// follow the header in the touchline and additional-info messages.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
    }

    /// <summary>
    /// Contract master record. Most margins come as a short method or enabled flag paired with a
    /// double amount and, in most cases, a double percentage. With Pack = 1 these doubles start at
    /// unaligned offsets right after the shorts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXScripDetail
    {
        public int FTCode;
        public short SecurityType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] ContractCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] CommodityGroup;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        public double BasePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] ContractDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] QuotationUnit;
        public int TradingLot;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] TradingUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] AuctionSeries;
        public double PriceTick;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] NearMonthContract;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] FarMonthContract;
        public int ContractStartDate;
        public int ContractEndDate;
        public int TenderStartDate;
        public int TenderEndDate;
        public int DeliveryStartDate;
        public int DeliveryEndDate;
        public short InitialMarginType;
        public double InitialMargin;
        public double InitialMarginPercentage;
        public short CSBenefit;
        public double CSBenefitPercentage;
        public short DeliveryMargin;
        public double DeliveryMarginPercentage;
        public short RegulatoryMarginMethod;
        public short RegulatoryMarginEnabled;
        public double RegulatoryMargin;
        public double RegulatoryMarginPercentage;
        public short AddMarginMethod;
        public short AdditionalMarginEnabled;
        public double AdditionalMargin;
        public double AdditionalMarginPercentage;
        public short LongMarginMethod;
        public short LongMarginEnabled;
        public double LongMargin;
        public double LongMarginPercentage;
        public short ShortMarginMethod;
        public short ShortMarginEnabled;
        public double ShortMargin;
        public double ShortMarginPercentage;
        public double LimitforAllClient;
        public double LimitforOnlyAllClient;
        public double LimitforOnlyAllOwn;
        public double LimitperClientAccount;
        public double LimitperOwnAccount;
        public short Status;
        public double Multiplier;
        public int LastUpdateTime;
        public int EnterDate;
        public short UpdateFlag;
    }

    /// <summary>
    /// The header followed immediately by one scrip detail record, with no padding between the two.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXScripInfo
    {
        TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        tagInfoFeedICEXScripDetail ScripDetail;
    }

    /// <summary>
    /// The full touchline: quote fields, order-book totals, a trade count and five levels of depth
    /// on each side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEXTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
     
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;

        //New entries for future use by NSEFO only.
        public short PriceMultiplier;
        public short StrikePriceMultiplier;
        //New entries ends here.

        public int LTP;
        public int LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] LTT;
        public int VWAP;
        public int TTQ;
        public int OI;
        public tagInfoFeedICEXOHLC InfoFeedICEXOHLC;
        public double Value;
        public int HighestBidPrice;
        public int LowestAskPrice;


        //New entries for future use by NSEFO only.
        public int HighLimitPrice;
        public int LowLimitPrice;
        public int PCP;
        public int SettlementPrice;
        public int SettlementDate;
        //New entries ends here.



        public double TotalBidQty;
        /// <summary>
        /// Both order-book totals are doubles, unlike the int quantities elsewhere in the message.
        /// </summary>
        public double TotalAskQty;

        public int NumberOfTrades;
        /// <summary>
        /// Five bids are marshalled inline as 60 bytes, followed by five asks as another 60. Each
        /// array must hold five elements when marshalling to unmanaged memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedICEXBestBid[] InfoFeedICEXBestBid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedICEXBestAsk[] InfoFeedICEXBestAsk;
    }
}
