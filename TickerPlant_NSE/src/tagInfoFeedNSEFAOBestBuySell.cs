/*
 * One 16-byte order book entry made of four packed ints: buy price, buy quantity, sell price and
 * sell quantity. It is placed inline in the F&O touchline messages.
 */
using System.Runtime.InteropServices;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOBestBuySell
    {
        #region Fields

        public int BestBuyOrderPrice;
        public int BestBuyOrderQty;
        public int BestSellOrderPrice;
        public int BestSellOrderQty;

        #endregion
    }
}
