/*
 * Declares the byte layout of the ICE additional-info message so a received buffer can be
 * marshalled straight into it. Sequential layout with Pack = 1 places each field right after the
 * previous one with no padding, so byte offsets follow field order and size exactly. Reordering,
 * retyping or resizing any field shifts every later offset. The three byte arrays are inline
 * blocks of 21, 21 and 3 single bytes, the same sizes CTickerPlantICEFuturesAdditional allocates.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /// <summary>
    /// ICE additional-info broadcast as it comes off the wire: previous-session, week, month,
    /// 52-week and lifetime figures of one contract, in the order of the sibling feeds' records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedICEFuturesAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// ByValArray with SizeConst embeds the array inline at this offset. Marshalling then
        /// yields an array of exactly that length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public Int16 PriceMultiplier;
        public Int16 StrikePriceMultiplier;
        public Int32 ContractExpiry;
        public Int32 StrikePrice;
        public Int32 PrevATP;
        public Int32 PrevWAP;
        public Int32 PrevSettlementPrice;
        public Int32 PrevLTP;
        public Int32 PrevNoOfTrades;
        public Int32 PrevTotalVolumeTraded;
        /// <summary>
        /// Because of Pack = 1, this Double and WeekTotalTradeValue sit directly after Int32 fields
        /// with no alignment gap.
        /// </summary>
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
    }
}
