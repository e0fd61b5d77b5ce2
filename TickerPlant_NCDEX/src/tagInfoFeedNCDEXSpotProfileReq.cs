using System.Runtime.InteropServices;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// Spot profile entry is 4 + 11 = 15 bytes; 50 of them take 750 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXSpotProfileReq
    {
         public int FTCode;      /* FT Code of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
         public byte[] Symbol;       /* Symbol of the record */ 

    }// end of struct tagSpotProfileReq
}
