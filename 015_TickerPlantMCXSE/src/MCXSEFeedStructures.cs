using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// One bid and one ask level of the equity touchline (tagInfoFeedMCXSETouchline), laid out
    /// like tagInfoFeedMCXSEIRDBestBid.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEBestBid
    {
        public Int32 BestBidVolume;
        public Int32 BestBidRate;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEBestAsk
    {
        public Int32 BestAskVolume;
        public Int32 BestAskRate;
    }

    /// <summary>
    /// One buy and one sell level of the bond touchline: quantity, price and yield.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTBuy
    {
        public Int32 m_nBuyQty;
        public Int32 m_nBuyPrice;
        public Int32 m_nBuyYield;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTSell
    {
        public Int32 m_nSellQty;
        public Int32 m_nSellPrice;
        public Int32 m_nSellYield;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTOHLC
    {
        public Int32 m_nOpenPrice;
        public Int32 m_nHighPrice;
        public Int32 m_nLowPrice;
        public Int32 m_nClosePrice;
    }

    /// <summary>
    /// Day's high and low yield of a bond, which the 52-week yield rules of
    /// CMCXSEDEBTTouchlineInfo compare against.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTOHLCYield
    {
        public Int32 HighYield;
        public Int32 LowYield;
    }

    /// <summary>
    /// Bond touchline (segment 34, instrument type 5), in the field order of
    /// CTickerPlantMCXSEDEBTTouchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 Reserved1;
        public Int32 UniqueInstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 MaturityDate;
        public Int32 Reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved3;
        public byte DecimalLocator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedMCXSEDEBTBuy[] InfoFeedMCXSEDEBTBuy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedMCXSEDEBTSell[] InfoFeedMCXSEDEBTSell;
        public Int32 LTP;
        public Int32 LTY;
        public Int32 LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public Int32 ATP;
        public Int32 ATY;
        public Int32 TTQ;
        public Int32 Reserved4;
        public tagInfoFeedMCXSEDEBTOHLC InfoFeedMCXSEDEBTOHLC;
        public double Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] PQU;
        public double QL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved6;
        public double TBQ;
        public double TSQ;
        public Int32 NumberOfTrades;
        public Int32 Reserved7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved8;
        public Int32 MatchingType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        public Int32 PCP;
    }

    /// <summary>
    /// Bond additional info: previous-day, week, month, 52-week and lifetime prices and yields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDEBTAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 UniqueInstrumentIdentifier;
        public Int32 PrevLTP;
        public Int32 PrevLTY;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PrevClosePrice;
        public Int32 PrevOpenYield;
        public Int32 PrevHighYield;
        public Int32 PrevLowYield;
        public Int32 PrevCloseYield;
        public double PrevTotalTradeValue;
        public double WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekCloseYield;
        public Int32 WeekHighPrice;
        public Int32 WeekHighYield;
        public Int32 WeekLowPrice;
        public Int32 WeekLowYield;
        public Int32 MonthHighPrice;
        public Int32 MonthHighYield;
        public Int32 MonthLowPrice;
        public Int32 MonthLowYield;
        public Int32 Week52HighPrice;
        public Int32 Week52HighYield;
        public Int32 Week52LowPrice;
        public Int32 Week52LowYield;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeHighYield;
        public Int32 LifeTimeLowPrice;
        public Int32 LifeTimeLowYield;
    }
}
