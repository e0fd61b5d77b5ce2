using System.Runtime.InteropServices;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// Each entry holds only a 4-byte FTCode.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXSpotIndicesProfileReq
    {
         public int FTCode;      /* FT Code of the record */
    };   /* end of struct tagInfoFeedNCDEXSpotIndicesProfileReq */
}
