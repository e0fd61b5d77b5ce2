/*
 * Holds the shared header followed by a single MarketType byte, with no padding after it.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMarketClose
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public byte MarketType;
    }
}
