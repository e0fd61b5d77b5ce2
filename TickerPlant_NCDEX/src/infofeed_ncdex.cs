/*
 * Declares marshalable layouts of NCDEX feed messages: a broadcast text message, a best buy/sell
 * quote, and an end-of-feed marker holding only the common header.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_NCDEX
{
    public struct tagInfoFeedNCDEXBCastMessage
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageCode;
        public short MessageLength;
        /// <summary>
        /// Marshals as a fixed inline block of 241 bytes, the 240-byte length plus one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCDEXConstants.INFOFEED_NCDEX_BCAST_MESSAGE_STRING_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MessageString;
    }

    /// <summary>
    /// Pack = 1 keeps the four ints contiguous, 16 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCDEXBestBuySell
    {
        public int BestBuyOrderPrice;
        public int BestBuyOrderQty;
        public int BestSellOrderPrice;
        public int BestSellOrderQty;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCDEXEndOfFeed
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
    }
}
