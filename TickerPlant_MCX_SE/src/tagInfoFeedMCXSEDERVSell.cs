/*
 * One sell quantity and price as two packed Int32 values, eight bytes, embedded in touchline
 * messages.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERVSell
    {
        public Int32 SellQty;
        public Int32 SellPrice;
    }
}
