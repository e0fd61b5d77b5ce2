/*
 * Packed bond quote record after the common header: identifiers, Int32 rates, then
 * open-high-low-close blocks for rates and yields. Because Pack = 1 adds no padding, it takes 140
 * bytes after the header.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_Tullett
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTullettBondTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public System.Int32 FTCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Symbol;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ExchangeSymbol;

        /// <summary>
        /// Starts at offset 46 after the header (4 + 21 + 21). Without Pack = 1 it would be padded
        /// out to 48.
        /// </summary>
        public System.Int32 ContributorCode;

        public System.Int32 RegionCode;

        public System.Int32 CityCode;

        /// <summary>
        /// Being 2 bytes, PriceMultiplier puts BidRate at offset 60 after the header. Every later
        /// field keeps its place only while this stays Int16.
        /// </summary>
        public System.Int16 PriceMultiplier;

        public System.Int32 BidRate;

        public System.Int32 AskRate;

        public System.Int32 PercentNetChange;

        public System.Int32 NetChange;

        public System.Int32 LastTradedRate;

        public System.Int32 LastTradedTime;

        public System.Int32 PreviousCloseRate;

        public tagInfoFeedTullettOHLC InfoFeedTullettOHLC;

        /// <summary>
        /// The 16-byte yield block follows the rate block at offset 104 after the header. The five
        /// Int32 yields after it end the record at 140.
        /// </summary>
        public tagInfoFeedTullettYieldOHLC InfoFeedTullettYieldOHLC;

        public System.Int32 LastTradeYield;

        public System.Int32 MidYield;

        public System.Int32 BidYield;

        public System.Int32 AskYield;

        public System.Int32 PreviousCloseYield;
    }
}
