/*
 * Has the same layout as tagInfoFeedNSEEQMarketClose, a header plus one MarketType byte; the two
 * structs differ only in their type names.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMarketOpen
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public byte MarketType;
    }
}
