using System.Runtime.InteropServices;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// One entry is only the four-byte FTCode, so the 50-entry array is 200 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXFAOIndicesProfileReq
    {
         public int FTCode;      /* FT Code of the record */
    };   /* end of struct tagInfoFeedNCDEXFAOIndicesProfileReq */
}
