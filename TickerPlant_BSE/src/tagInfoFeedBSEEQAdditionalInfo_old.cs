using System;
using System.Runtime.InteropServices;

namespace TickerPlant_BSE
{
    /// <summary>
    /// The older layout of the BSE EQ additional info message, which the feed may still send: the
    /// current tagInfoFeedBSEEQAdditionalInfo up to SellVolume, without the corporate, quarterly,
    /// shareholding and period price fields that the current layout adds after it (the main
    /// program's CNetworkToHostConversion tells the two apart by the message length and copies
    /// these fields into the current record). Packed with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQAdditionalInfo_old
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 ScripCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] GroupName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        public Int32 FaceValue;
        public Int32 MarketLot;
        public Int32 EPSTTM;
        public Double NoOfShare;
        public Int32 BookValue;
        public Double NetSalesTTM;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 Week52HighMsgTimeStamp;
        public Int32 Week52LowMsgTimeStamp;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
        public Int32 LifeTimeHighMsgTimeStamp;
        public Int32 LifeTimeLowMsgTimeStamp;
        public Int32 PrevTotalTradedQty;
        public Double PrevTotalTradeValue;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PrevATP;
        public Int32 PrevLTP;
        public Int32 PreviousToPreviousDayClose;
        public Double PrevImpliedVolatility;
        public Double PrevDelta;
        public Int32 PrevDeliverableQuantity;
        public Double PrevBeta;
        public Int32 BuyVolume;
        public Int32 SellVolume;
    }
}
