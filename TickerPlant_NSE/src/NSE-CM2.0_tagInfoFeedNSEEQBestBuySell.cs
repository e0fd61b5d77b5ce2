/*
 * Packs one best buy and one best sell price and quantity as four consecutive 4-byte ints, 16
 * bytes in all with Pack=1, and the touchline records embed it.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQBestBuySell
    {
        public int BestBuyOrderPrice;
        public int BestBuyOrderQty;
        public int BestSellOrderPrice;
        public int BestSellOrderQty;
    }
}
