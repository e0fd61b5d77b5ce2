/*
 * Carries extra F&O contract history in one packed message. Identifiers come first, then
 * previous-day, weekly, monthly, 52-week and lifetime figures. Contract dates, long running totals
 * and a reserved tail follow. Past the header the body is 332 bytes.
 */
using System.Runtime.InteropServices;

using TickerPlant_Common;
namespace TickerPlant_NSE
{
    //tag_InfoFeed_NSEFAO_AdditionalInfo STRUCT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOAdditionalInfo
    {
        #region Fields
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        /// <summary>
        /// Symbol is 16 bytes here, where the other F&amp;O layouts use 11. MarketType also comes
        /// right after Symbol rather than after OptionType. Offsets in this message therefore
        /// differ from its siblings.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public byte MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int PreviousToPreviousDayOI;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PreviousToPreviousDayClose;
        public int PrevATP;
        public int PrevWAP;
        public int PrevSettlementPrice;
        public int PrevOpenInterest;
        public int PrevNoOfTrades;
        public int PrevTotalTradedQty;
        /// <summary>
        /// This double sits at offset 83 past the header. The identifiers take 39 bytes and the
        /// eleven ints before it take 44.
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
        public int IssueMaturityDate;
        public int IssueStartDate;
        public int MinimumLotQuantity;
        public int TickSize;
        public int ExcerciseStartDate;
        public int ExcerciseEndDate;
        public int NoDeliveryStartDate;
        public int NoDeliveryEndDate;
        /// <summary>
        /// Four 8-byte sums start at offset 171 past the header.
        /// </summary>
        public long SumOf19Days;
        public long SumOf49Days;
        public long SumOf99Days;
        public long SumOf199Days;
        /// <summary>
        /// The 129 reserved bytes take the body to 332 bytes. When marshalled out, the array must
        /// hold exactly 129 elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved;
        #endregion
    }
}
