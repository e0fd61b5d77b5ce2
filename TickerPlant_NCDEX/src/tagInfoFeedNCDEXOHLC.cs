/*
 * Four packed 4-byte prices (16 bytes) with no header of their own, embedded inside
 * tagInfoFeedNCDEXFAOTouchline.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_NCDEX
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXOHLC
    {
         public int OpeningPrice;
         public int HighPrice;
         public int LowPrice;
         public int ClosingPrice;
    }; //end of struct tagInfoFeedNCDEXOHLC
}
