/*
 * Signals a market open. The shared header is followed directly by one MarketType byte.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOMarketOpen
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public byte MarketType;
        #endregion
    }
}
