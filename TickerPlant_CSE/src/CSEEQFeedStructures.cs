using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    /// <summary>
    /// Open, high, low and close of the day inside the CSE touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQOHLC
    {
        public int OpenPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosePrice;
    }

    /// <summary>
    /// One depth level of the CSE touchline, buy side then sell side, in the field order of
    /// CTickerPlantCSEEQBestBuySell.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQBestBuySell
    {
        public int BuyPricePoints;
        public int BuyPrice;
        public int BuyLeavesQty;
        public int BuySplits;
        public int SellPricePoints;
        public int SellPrice;
        public int SellLeavesQty;
        public int SellSplits;
    }

    /// <summary>
    /// Previous-day, week, month, 52-week, lifetime and company figures of one CSE scrip, in the
    /// field order of CTickerPlantCSEAdditionalInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCSEEQConstants.INFOFEED_CSEEQ_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int PrevLTP;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PrevClosePrice;
        public int PrevNoOfTrades;
        public int PrevTotalTradedQty;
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
        public double NoOfShare;
        public int BookValue;
        public double NetSalesTTM;
        public int Week52HighMsgTimeStamp;
        public int Week52LowMsgTimeStamp;
        public int FaceValue;
        public int AllTimeNoOfTrades;
        public int AllTimeTurnover;
        public int AllTimeVolume;
    }

    /// <summary>
    /// One index broadcast of CSE, in the field order of CTickerPlantCSEEQIndexInformation.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQIndexInformation
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        public int OpeningIndex;
        public int ClosingIndex;
        public int HighIndex;
        public int LowIndex;
        public int PreviousClosingIndex;
        public int TotalTrades;
        public int TotalVolume;
        public double TotalTurnover;
        public int ForeignBuys;
        public int ForeignSales;
    }

    /// <summary>
    /// Previous-day, week, month, 52-week and lifetime figures of one CSE index, in the field order
    /// of CTickerPlantCSEEQIndexAdditionalInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQIndexAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        public short PriceMultiplier;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PrevClosePrice;
        public int WeekClosePrice;
        public int WeekHighPrice;
        public int WeekLowPrice;
        public int MonthHighPrice;
        public int MonthLowPrice;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int Week52HighMsgTimeStamp;
        public int Week52LowMsgTimeStamp;
        public int LifeTimeHighPrice;
        public int LifeTimeLowPrice;
    }

    /// <summary>
    /// One index of the CSE index master file: code, short name (26 bytes), long name (101
    /// bytes), update flag and times, as CTerminalCSEEQIndexMaster holds them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQIndexMaster
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexLName;
        public short UpdateFlag;
        public int CreationTime;
        public int LastUpdateTime;
    }

    /// <summary>
    /// One record of the CSE index master file: the message header and one index.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQIndexMasterInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedCSEEQIndexMaster IndexMasterRecord;
    }
}
