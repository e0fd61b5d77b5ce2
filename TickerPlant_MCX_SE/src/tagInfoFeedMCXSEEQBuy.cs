/*
 * One buy quantity and price as two packed Int32 values, eight bytes, embedded in the equity
 * touchline.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQBuy
    {
        public Int32 BuyQty;
        public Int32 BuyPrice;
    }
}
