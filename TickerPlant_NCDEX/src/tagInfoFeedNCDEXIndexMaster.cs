using System;
using System.Runtime.InteropServices;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// The master record has no header, so it can be embedded singly or in arrays: 4 + 11 + 4 = 19
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXIndexMaster
    {
         public int FTCode;      /* FT Code of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
         public byte[] NCDEXIndexName;

         /// <summary>
         /// LastUpdateTime is the value a client can return in a download request to ask for later
         /// changes.
         /// </summary>
         public int LastUpdateTime;  /* Last Update Time of the NCDEX Index Security Master Record */
    };  /* end of struct tagInfoFeedNCDEXIndexMaster */
}
