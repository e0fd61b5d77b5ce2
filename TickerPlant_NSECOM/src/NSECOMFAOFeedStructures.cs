using System;
using System.Runtime.InteropServices;

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// One buy level of the NSECOM touchline: price then quantity, 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOBestBuy
    {
        public Int32 BestBuyOrderPrice;
        public Int32 BestBuyOrderQty;
    };

    /// <summary>
    /// One sell level of the NSECOM touchline: price then quantity, 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOBestSell
    {
        public Int32 BestSellOrderPrice;
        public Int32 BestSellOrderQty;
    };

    /// <summary>
    /// Open, high, low and close of the day, four Int32 values inside the touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOOHLC
    {
        public Int32 OpeningPrice;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosingPrice;
    };

    /// <summary>
    /// Previous-day, week, month, 52-week and lifetime figures of one NSECOM contract, as the
    /// additional store converts them (NSECOMMFAOAdditional.ConvertStructToClassInfo).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        public Byte MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[] Instrument;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PrevLTP;
        public Int32 PrevATP;
        public Int32 PrevWAP;
        public Int32 PrevSettlementPrice;
        public Int32 PrevOpenInterest;
        public Int32 PrevNoOfTrades;
        public Int32 PrevTotalTradedQty;
        public Double PrevTotalTradeValue;
        public Int32 WeekTotalTradedQty;
        public Double WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
    };

    /// <summary>
    /// Open interest of one NSECOM contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOOpenInterestInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[] Instrument;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public Int32 OpenInterest;
        public Byte MarketType;
    };
}
