using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NYMEX
{
    /// <summary>
    /// NYMEX messages as they come off the wire (and as the scrip master file holds them): the
    /// message header first, then the fields, packed with no padding. The layouts are those of
    /// the COMEX feed: symbols of 21 bytes, option type of 3, doubles for the multipliers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNYMEXOHLC
    {
        public Int32 OpenRate;
        public Int32 HighRate;
        public Int32 LowRate;
        public Int32 CloseRate;
    }

    /// <summary>
    /// One level of best bid and ask; the touchline carries ten, the NOMD touchline one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNYMEXBestBidAsk
    {
        public Int32 BidVolume;
        public Int32 BidRate;
        public Int32 AskVolume;
        public Int32 AskRate;
        public Int32 BidOrder;
        public Int32 AskOrder;
    }

    /// <summary>
    /// Touchline broadcast of one NYMEX contract with ten levels of best bid and ask.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNYMEXTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Double PriceMultiplier;
        public Double StrikePriceMultiplier;
        public Int32 ContractExpiry;
        public Int32 StrikePrice;
        public Int32 PercentNetChange;
        public Int32 VWAP;
        public Int32 NetChange;
        public Int32 LastTradedRate;
        public Int32 LastTradedVolume;
        public Int32 LastTradedTime;
        public Int32 TotalVolumeTraded;
        public Int32 LimitHighPrice;
        public Int32 LimitLowPrice;
        public Int32 OpenInterest;
        public Int32 PreviousCloseRate;
        public tagInfoFeedNYMEXOHLC InfoFeedNYMEXOHLC;
        public Int16 SessionIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public tagInfoFeedNYMEXBestBidAsk[] InfoFeedNYMEXBestBidAsk;
        public Int32 SettlementPrice;
        public Int32 SettlementDate;
    }

    /// <summary>
    /// Touchline broadcast without market depth: the same fields as the touchline, with a single
    /// level of best bid and ask.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNYMEXNOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Double PriceMultiplier;
        public Double StrikePriceMultiplier;
        public Int32 ContractExpiry;
        public Int32 StrikePrice;
        public Int32 PercentNetChange;
        public Int32 VWAP;
        public Int32 NetChange;
        public Int32 LastTradedRate;
        public Int32 LastTradedVolume;
        public Int32 LastTradedTime;
        public Int32 TotalVolumeTraded;
        public Int32 LimitHighPrice;
        public Int32 LimitLowPrice;
        public Int32 OpenInterest;
        public Int32 PreviousCloseRate;
        public tagInfoFeedNYMEXOHLC InfoFeedNYMEXOHLC;
        public Int16 SessionIndicator;
        public tagInfoFeedNYMEXBestBidAsk InfoFeedNYMEXBestBidAsk;
        public Int32 SettlementPrice;
        public Int32 SettlementDate;
    }

    /// <summary>
    /// Previous-day, week, month, 52 week and lifetime statistics of one NYMEX contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNYMEXAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Double PriceMultiplier;
        public Double StrikePriceMultiplier;
        public Int32 ContractExpiry;
        public Int32 StrikePrice;
        public Int32 PrevATP;
        public Int32 PrevWAP;
        public Int32 PrevSettlementPrice;
        public Int32 PrevLTP;
        public Int32 PrevNoOfTrades;
        public Int32 PrevTotalVolumeTraded;
        public Double PrevTotalTradeValue;
        public Int32 WeekTotalTradedQty;
        public Double WeekTotalTradeValue;
        public Int32 PrevOpenInterest;
        public Int32 PreviousOpenRate;
        public Int32 PreviousHighRate;
        public Int32 PreviousLowRate;
        public Int32 PrevClosePrice;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
        public Int16 TPPrecision;
        public Int16 SessionIndicator;
    }

    /// <summary>
    /// Contract detail of one NYMEX scrip; the body of one scrip master record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNYMEXScripDetail
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        public Int32 SettleDateLast;
        public Int32 ExpiryDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 StrikePrice;
        public Int32 CurrencyCode;
        public Int32 SettlementPrice;
        public Int32 LastUpdateTime;
        public Double StrikePriceMultiplier;
        public Int16 SessionIndicator;
        public Int16 RealtimeProcessFlag;
        public Int32 FirstDeliveryDate;
        public Int32 LastDeliveryDate;
        public Int16 IsBenchMarkContract;
        public Int16 TPPrecision;
    }

    /// <summary>
    /// Scrip master message of NYMEX: header and one contract detail; the scrip master file is a
    /// run of these records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNYMEXScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNYMEXScripDetail ScripDetail;
    }

    /// <summary>
    /// One contract of a broadcast request: its code and exchange symbol.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNYMEXFAOProfileReq
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
    }

    /// <summary>
    /// Request to the feed to start or stop the broadcast of up to 50 contracts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNYMEXFAOCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public tagInfoFeedNYMEXFAOProfileReq[] NYMEXFAOProfileReq;
    }
}
