using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// The touchline record is the FAO quote update, laid out byte for byte after the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXFAOTouchline
    {
 
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */

        
         public int FTCode;

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
         public byte[] Instrument;   /* Instrument of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
         public byte[] Symbol;       /* Symbol of the record */

         public int ExpiryDate;      /* Expiry Date of the record */
         public int StrikePrice;     /* Strike Price of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
         public byte[] OptionType;   /* Option Type of the record */

         public byte MarketType;     /* Market Type of the record */

         /// <summary>
         /// The nested best buy/sell and OHLC structs are embedded inline, so their sizes add
         /// directly to the offsets of later fields.
         /// </summary>
         public tagInfoFeedNCDEXBestBuySell InfoFeedNCDEXBestBuySell; /* NCDEX Best BuySell Info Feed Structure */
         public int LastTradedPrice;      /* Last Traded Price of the record */
         public int TotalTradedQty;       /* Total Traded Qty of the record */
         public byte CommodityStatus;     /* Trade Status of the record */
         public tagInfoFeedNCDEXOHLC InfoFeedNCDEXOHLC;   /* NCDEX OHLC Info Feed Structure */
         public int PreviousClosingPrice;        /* Previous Closing Price of the record */
         public int ChangeInOI;
         public int NetChangeInOI;
         /// <summary>
         /// long is 64-bit in C#, so each cumulative field takes 8 bytes.
         /// </summary>
         public long CumOIForAllExp; 
         public long CumVolForAllExp;

         /// <summary>
         /// The 51 reserved bytes complete the fixed record length and must be kept even if unused.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
         public byte[] ReservedField;

    };   /* end of struct tagInfoFeedNCDEXFAOTouchline*/
}
