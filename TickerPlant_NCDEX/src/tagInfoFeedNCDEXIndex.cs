using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// The index price update has the same leading identity fields as the spot price record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXIndex
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public int FTCode;      /* FT Code of the record */
         
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
         public byte[] Instrument;   /* Instrument of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
         public byte[] Symbol;       /* Symbol of the record */

         /// <summary>
         /// MarketType comes before the prices, so the ints after it start at an odd offset, which
         /// Pack = 1 permits.
         /// </summary>
         public byte MarketType;     /* Market Type of the record */
         public int IndexPrice;      /* Index Price of the record */
         public int IndexClosePrice;      /* ClosePrice of the record */
         public int IndexPreviousClosePrice;      /* Previous ClosePrice of the record */
         /// <summary>
         /// The timestamp is a 32-bit int; its units come from the feed.
         /// </summary>
         public int IndexPriceUpdateTimeStamp;    /* Index Price Update Timestamp of the record */
    }; //end of struct tagInfoFeedNCDEXIndex
}
