using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// OpenInterest comes before MarketType here, the reverse of the order in the other records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXOpenInterest
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public int FTCode;      /* FT Code of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
         public byte[] Instrument;   /* Instrument of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
         public byte[] Symbol;       /* Symbol of the record */

         public int ExpiryDate;      /* Expiry Date of the record */
         public int StrikePrice;     /* Strike Price of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
         public byte[] OptionType;   /* Option Type of the record */

         public int OpenInterest;       /* Open Interest of the record */
         public byte MarketType;     /* Market Type  of the record*/
    } //end of struct tagInfoFeedNCDEXOpenInterest
}
