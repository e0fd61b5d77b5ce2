using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    /// <summary>
    /// The CSE equity NOMD touchline as it comes off the wire: the fields and order of
    /// CTickerPlantCSEEQNOMDTouchline (five best buy/sell levels, Pack = 1). The main program checks a received
    /// message's length against its size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQNOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public tagInfoFeedCSEEQOHLC InfoFeedCSEEQOHLC;
        public Int32 NoOfTrades;
        public Int32 TotalTradedVolume;
        public Int32 TotalTradedValue;
        public Int32 LTQ;
        public Int32 LTP;
        public Int32 NetChange;
        public Int32 LastTradedTime;
        public byte TradeValueFlag;
        public byte Trend;
        public Int32 LowPx;
        public Int32 HighPx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedCSEEQBestBuySell[] InfoFeedCSEEQBestBuySell;
        public Int32 PreviousClosePrice;
        public Int32 ForeignBuys;
        public Int32 ForeignSales;
        public Int32 TotalTurnover;
        public Int16 PriceMultiplier;
    }
}
