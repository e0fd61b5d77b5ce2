/*
 * Packed FX option quote record after the common header. It has the same field order and the same
 * 104-byte size as the FOREX touchline, with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_Tullett
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTullettFXOptionTouchline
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
