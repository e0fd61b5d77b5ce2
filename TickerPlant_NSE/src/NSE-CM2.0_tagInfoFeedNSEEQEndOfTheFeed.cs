/*
 * Consists only of the shared header, so its size equals that of tagInfoFeedMsgHeader.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQEndOfTheFeed
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
    }
}
