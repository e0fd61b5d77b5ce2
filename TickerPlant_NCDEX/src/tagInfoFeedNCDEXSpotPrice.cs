using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// This is the spot price update; its layout matches the index price record field for field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXSpotPrice
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public int FTCode;      /* FT Code of the record */
         
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
         public byte[] Instrument;   /* Instrument of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
         public byte[] Symbol;       /* Symbol of the record */

         public byte MarketType;     /* Market Type of the record */
         /// <summary>
         /// The four prices and timestamp are 32-bit ints following the MarketType byte.
         /// </summary>
         public int SpotPrice;      /* Spot Price of the record */
         public int ClosePrice;      /* ClosePrice of the record */
         public int PreviousClosePrice;      /* Previous ClosePrice of the record */
         public int SpotPriceUpdateTimeStamp;    /* Spot Price Update Timestamp of the record */
    }; //end of struct tagInfoFeedNCDEXSpotPrice
}
