/*
 * Four packed ints, 16 bytes in all: opening, high, low and closing price. The F&O touchline
 * messages carry this inline.
 */
using System.Runtime.InteropServices;
namespace TickerPlant_NSE
{
    //tag_InfoFeed_NSEFAO_OHLC STRUCT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOOHLC
    {
        #region Fields

        public int OpeningPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosingPrice;

        #endregion
    }
}
