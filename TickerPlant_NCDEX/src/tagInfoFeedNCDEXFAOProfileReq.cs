using System;
using System.Runtime.InteropServices;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// Profile entry: 4 + 7 + 4 + 4 + 3 + 1 + 11 = 34 bytes, so 50 entries take 1700 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXFAOProfileReq
    {
         public int FTCode;      /* FT Code of the record */

         /// <summary>
         /// Text fields are fixed-width byte arrays, not strings, so their lengths stay exact.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
         public byte[] Instrument;   /* Instrument of the record */
         public int ExpiryDate;      /* Expiry Date of the record */
         public int StrikePrice;     /* Strike Price of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
         public byte[] OptionType;   /* Option Type of the record */

         public byte MarketType;     /* Market Type of the record */

         /// <summary>
         /// Symbol is 11 bytes here but 16 in the FAO additional-info record.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
         public byte[] Symbol;       /* Symbol of the record */
    } //end of struct tagInfoFeedNCDEXFAOProfileReq
}
