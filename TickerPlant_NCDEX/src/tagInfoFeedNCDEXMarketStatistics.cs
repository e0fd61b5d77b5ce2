using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// The statistics record repeats the contract identity fields, then the session prices and
    /// totals.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXMarketStatistics
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public int FTCode;      /* FT Code of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
         public byte[] Instrument;   /* Instrument */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
         public byte[] Symbol;       /* Symbol of the record */

         public int ExpiryDate;      /* Expiry Date of the record */
         public int StrikePrice;     /* Strike Price of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
         public byte[] OptionType;   /* Option Type of the record */

         public byte MarketType;     /* Market Type of the record */
         public int OpeningPrice;
         public int TradeHighPrice;
         public int TradeLowPrice;
         public int ClosingPrice;
         public int LastTradedPrice;
         public int PreviousSettlementPrice;
         public int SettlementPrice;
         public int TotalTradedQty;
         /// <summary>
         /// TotalTradedValue is 64-bit, so the open-interest ints after it begin 8 bytes later.
         /// </summary>
         public Int64 TotalTradedValue;
         public int OpenInterest;
         public int ChangeInOpenInterest;
    }; //end of tagInfoFeedNCDEXMarketStatistics
}
