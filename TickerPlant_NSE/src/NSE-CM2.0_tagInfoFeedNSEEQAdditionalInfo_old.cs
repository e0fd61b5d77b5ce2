/*
 * Declares a shorter fixed-layout equity record that has the same leading fields as
 * tagInfoFeedNSEEQAdditionalInfo, in the same order and at the same widths, and stops after
 * Reserved8. A buffer holding only that prefix can be marshaled into this struct. It has no
 * dividend, quarterly, shareholding or running-sum fields and no trailing reserved block.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    /// <summary>
    /// Pack=1 gives every field shared with tagInfoFeedNSEEQAdditionalInfo the same byte offset in
    /// both records. Changing the field order or widths in either struct breaks that match.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQAdditionalInfo_old
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        /// <summary>
        /// This is 16 bytes written in decimal, the same width that the longer record writes as
        /// 0x10.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=16, ArraySubType=UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3, ArraySubType=UnmanagedType.U1)]
        public byte[] Series;
        public byte MarketType;
        public int PrevLTP;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PreviousToPreviousDayClose;
        public int PrevATP;
        public int PrevWAP;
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
        public int EPSTTM;
        public double NoOfShare;
        public int BookValue;
        public double NetSalesTTM;
        public int Week52HighMsgTimeStamp;
        public int Week52LowMsgTimeStamp;
        public int FaceValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x15, ArraySubType=UnmanagedType.U1)]
        public byte[] ISIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x1a, ArraySubType=UnmanagedType.U1)]
        public byte[] SecurityDesc;
        public int RegularLot;
        public int PriceTick;
        public double IssuedCapital;
        public int FreezePercent;
        public double PrevImpliedVolatility;
        public double PrevDelta;
        public int PrevDeliverableQuantity;
        public double PrevBeta;
        public int LifeTimeHighMsgTimeStamp;
        public int LifeTimeLowMsgTimeStamp;
        public int BuyVolume;
        public int SellVolume;
        public int Reserved3;
        public int Reserved4;
        /// <summary>
        /// This field takes 24 bytes (0x18), and the 8-byte Reserved8 after it ends the record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x18, ArraySubType=UnmanagedType.U1)]
        public byte[] DPRRating;
        public double Reserved8;
    }
}
