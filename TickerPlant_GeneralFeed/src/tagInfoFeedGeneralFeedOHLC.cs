using System;
using System.Runtime.InteropServices;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// OHLC block embedded in tagInfoFeedGeneralFeedTouchline; the field order follows
    /// CTickerPlantGeneralFeedOHLC.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGeneralFeedOHLC
    {
        public Int32 OpenPrice;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosePrice;
    }
}
