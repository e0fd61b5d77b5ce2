/*
 * Defines the BURSA MALAYSIA touchline, scrip master and additional-information records as fixed
 * layouts that the marshaller fills from raw bytes. Each message struct starts with the shared
 * tagInfoFeedMsgHeader. Sequential layout with Pack = 1 makes declaration order the byte order
 * with no padding. Adding, removing or reordering a field therefore moves every later offset and
 * changes Marshal.SizeOf. Text fields are inline byte arrays of their SizeConst, and prices, times
 * and dates are plain integers.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// BURSA MALAYSIA touchline broadcast as it comes off the wire; the fields follow
    /// CTickerPlantBURSAMALAYSIATouchline, which is filled from it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBURSAMALAYSIATouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// FTCode is the first body field in all three records here, directly after the header.
        /// </summary>
        public int FTCode;
        /// <summary>
        /// Each ByValArray takes exactly its SizeConst bytes inline, whatever the text length, so
        /// these three fields always occupy 21 + 21 + 3 = 45 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 3)]
        public Byte[] OptionType;
        /// <summary>
        /// With Pack = 1 these two Int16 values start at body offset 49 (4 for FTCode plus 45 text
        /// bytes), with no alignment gap after the 3-byte option type.
        /// </summary>
        public Int16 PriceMultiplier;
        public Int16 StrikePriceMultiplier;
        public int ContractExpiry;
        public int StrikePrice;
        public int BidVolume;
        public int BidRate;
        public int AskVolume;
        public int AskRate;
        public int PercentNetChange;
        public int VWAP;
        public int NetChange;
        public int LastTradedRate;
        public int LastTradedVolume;
        public int LastTradedTime;
        public int TotalVolumeTraded;
        public int LimitHighPrice;
        public int LimitLowPrice;
        public int OpenInterest;
        public int PreviousCloseRate;
        /// <summary>
        /// The nested OHLC struct is laid out inline and adds 16 bytes. Counting from FTCode, the
        /// body up to SettlementDate is 4 + 45 + 4 + 68 (17 ints) + 16 + 2 + 8 = 147 bytes.
        /// </summary>
        public tagInfoFeedBURSAMALAYSIAOHLC InfoFeedBURSAMALAYSIAOHLC;
        public Int16 SessionIndicator;
        public int SettlementPrice;
        public int SettlementDate;
    }

    /// <summary>
    /// Four 4-byte rates, 16 bytes in all, embedded inline in the touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBURSAMALAYSIAOHLC
    {
        public int OpenRate;
        public int HighRate;
        public int LowRate;
        public int CloseRate;
    }

    /// <summary>
    /// One BURSA MALAYSIA scrip master record, on the wire and in the master files: the header
    /// followed by the scrip detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBURSAMALAYSIAScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// The detail follows the header directly, so the record size is the header size plus the
        /// detail size.
        /// </summary>
        public tagInfoFeedBURSAMALAYSIAScripDetail ScripDetail;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBURSAMALAYSIAScripDetail
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] ExchangeSymbol;
        public int SettleDateLast;
        public int ExpiryDate;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 3)]
        public Byte[] OptionType;
        public int StrikePrice;
        public int CurrencyCode;
        public int SettlementPrice;
        public int LastUpdateTime;
        public Int16 StrikePriceMultiplier;
        public Int16 SessionIndicator;
        /// <summary>
        /// The text fields of the detail add up to 21 + 21 + 3 + 101 + 11 + 26 + 101 + 51 + 21 =
        /// 356 bytes. With its 42 bytes of integers, the detail totals 398 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 101)]
        public Byte[] Description;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 11)]
        public Byte[] ShortSymbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 26)]
        public Byte[] UniqueSymbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 101)]
        public Byte[] ExchangeDescription;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 51)]
        public Byte[] DisplaySymbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] ISIN;
        public Int16 RealTimeProcessFlag;
        public int FirstDeliveryDate;
        public int LastDeliveryDate;
    }

    /// <summary>
    /// BURSA MALAYSIA additional (previous day, week, month and life-time) information as it comes
    /// off the wire; the fields follow CTickerPlantBURSAMALAYSIAAdditional.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBURSAMALAYSIAAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 3)]
        public Byte[] OptionType;
        public Int16 PriceMultiplier;
        public Int16 StrikePriceMultiplier;
        public int ContractExpiry;
        public int StrikePrice;
        public int PrevATP;
        public int PrevWAP;
        public int PrevSettlementPrice;
        public int PrevLTP;
        public int PrevNoOfTrades;
        public int PrevTotalVolumeTraded;
        /// <summary>
        /// Both Double fields are 8 bytes and unaligned under Pack = 1. PrevTotalTradeValue starts
        /// at body offset 49 + 4 + 32 = 85.
        /// </summary>
        public Double PrevTotalTradeValue;
        public int WeekTotalTradedQty;
        public Double WeekTotalTradeValue;
        public int PrevOpenInterest;
        public int PreviousOpenRate;
        public int PreviousHighRate;
        public int PreviousLowRate;
        public int PrevClosePrice;
        public int WeekClosePrice;
        public int WeekHighPrice;
        public int WeekLowPrice;
        public int MonthHighPrice;
        public int MonthLowPrice;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int LifeTimeHighPrice;
        /// <summary>
        /// This is the last field, so the body from FTCode is 161 bytes. Unlike
        /// tagInfoFeedCBOTAdditionalInfo, no SessionIndicator follows it.
        /// </summary>
        public int LifeTimeLowPrice;
    }
}
