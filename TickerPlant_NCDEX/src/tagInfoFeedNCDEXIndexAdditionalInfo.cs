using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// This record holds historical summary prices for one index, all 32-bit ints after a 21-byte
    /// name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXIndexAdditionalInfo
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public int FTCode;      /* FT Code of the msg record */

         /// <summary>
         /// IndexName is 21 bytes, while the index master stores the name in 11 bytes.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
         public byte[] IndexName; /* Index Name */
         public int PrevOpenPrice;       /* Previous Open Price of the record */
         public int PrevHighPrice;       /* Previous High Price of the record */
         public int PrevLowPrice;        /* Previous Low Price of the record */
         public int PreviousToPreviousDayClose;       /*PreviousToPreviousDay-Close*/
         public int WeekClosePrice;      /* Week Close Price of the record */
         public int WeekHighPrice;       /* Week High Price of the record */
         public int WeekLowPrice;        /* Week Low Price of the record */
         public int MonthHighPrice;      /* Month High Price of the record */
         public int MonthLowPrice;       /* Month Low Price of the record */
         public int Week52HighPrice;     /* 52 Week High Price of the record */
         public int Week52LowPrice;      /* 52 Week Low Price of the record */
         /// <summary>
         /// The 52-week timestamps sit between the 52-week and lifetime prices; keep this order to
         /// match the feed.
         /// </summary>
         public int Week52HighMsgTimeStamp;      /* 52 Week High Price Time Stamp of the record */
         public int Week52LowMsgTimeStamp;       /* 52 Week Low Price Time Stamp of the record */
         public int LifeTimeHighPrice;       /* Life Time High Price of the record */
         public int LifeTimeLowPrice;        /* Life Time Low Price of the record */
         

    }; //end of struct tagInfoFeedNCDEXIndexAdditionalInfo
}
