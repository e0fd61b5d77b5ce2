/*
 * Packed per-contract record carrying the shared header, the contract key fields and previous-day,
 * weekly, monthly, 52-week and lifetime figures. With Pack = 1, the part after the header is 181
 * bytes, and its doubles sit at unaligned offsets. The struct only carries raw values and does no
 * scaling or conversion.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEFAOAdditionalInfo
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEFAOAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        /// <summary>
        /// UniqueIdentifier and Symbol are fixed 31-byte buffers, and OptionType is a 3-byte one;
        /// each managed array must match its SizeConst for the layout to hold.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public short PriceMultiplier;
        public short StrikePriceMultiplier;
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
        /// Sits at offset 125 after the header; packing leaves no gap before this 8-byte double.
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
}
