/*
 * Packed FOREX quote record after the common header: identifiers, Int32 rates and an
 * open-high-low-close block. With no padding it takes 104 bytes after the header.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_Tullett
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTullettFOREXTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public System.Int32 FTCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Symbol;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ExchangeSymbol;

        /// <summary>
        /// Sits at offset 46 after the header (4 + 21 + 21). Pack = 1 keeps it from being padded to
        /// 48.
        /// </summary>
        public System.Int32 ContributorCode;

        public System.Int32 RegionCode;

        public System.Int32 CityCode;

        public System.Int16 PriceMultiplier;

        public System.Int32 BidRate;

        public System.Int32 AskRate;

        public System.Int32 PercentNetChange;

        public System.Int32 NetChange;

        public System.Int32 LastTradedRate;

        public System.Int32 LastTradedTime;

        public System.Int32 PreviousCloseRate;

        /// <summary>
        /// The 16-byte OHLC block starts at offset 88 after the header, so the record ends at 104
        /// bytes.
        /// </summary>
        public tagInfoFeedTullettOHLC InfoFeedTullettOHLC;
    }
}
