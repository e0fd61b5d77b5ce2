/*
 * Defines a touchline message: the common header, then fixed-width identifying fields, an embedded
 * OHLC block and integer price fields, all packed without padding for marshalling.
 */
using TickerPlant_Common;
using System.Runtime.InteropServices;

namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]

    public struct tagInfoFeedNSEWDMTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int SettlementDays;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] TradeType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] RepoTerm;
        /// <summary>
        /// Counting from the end of the header, this block starts at offset 41 (4 + 26 + 4 + 3 +
        /// 4).
        /// </summary>
        public tagInfoFeedNSEWDMOHLC InfoFeedNSEWDMOHLC;
        public int LastTradedPrice;
        public int TotalTradedPrice;
        public int PreviousClosePrice;
        public byte SecurityStatus;
    }
}
