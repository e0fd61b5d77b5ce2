using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;


namespace TickerPlant_NCDEX
{
    /// <summary>
    /// Pack = 1 lays fields out with no padding, so the struct matches the feed bytes exactly;
    /// reordering, resizing or retyping any field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXFAOAdditionalInfo
    {
         /// <summary>
         /// The header comes first in every message, so the record fields start right after its
         /// size in bytes.
         /// </summary>
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public int FTCode;

         /// <summary>
         /// ByValArray fields must hold exactly SizeConst bytes when marshalled; a shorter or null
         /// array fails or misaligns the layout.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
         public byte[] Symbol;       /* Symbol of the record */
         public byte MarketType;     /* FAO Market Type */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
         public byte[] Instrument;   /* Instrument of the record */
         public int ExpiryDate;      /* Expiry Date of the record */
         public int StrikePrice;     /* Strike Price of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
         public byte[] OptionType;   /* Option Type of the record */

         public int PreviousToPreviousDayOI;       /*PreviousDay-OpenInt*/
         public int PrevOpenPrice;
         public int PrevHighPrice;
         public int PrevLowPrice;
         public int PreviousToPreviousDayClose;
         public int PrevATP;
         public int PrevWAP;
         public int PrevSettlementPrice;
         public int PrevOpenInterest;
         public int PrevNoOfTrades;
         public int PrevTotalTradedQty;
         /// <summary>
         /// The eight-byte doubles sit unaligned under Pack = 1, which is the intended feed layout,
         /// not an error.
         /// </summary>
         public double PrevTotalTradeValue;
         public int WeekTotalTradedQty;
         public double WeekTotalTradeValue;
         public int WeekClosePrice;
         public int WeekHighPrice;
         public int WeekLowPrice;
         public int MonthHighPrice;
         public int MonthLowPrice;
         public int Week52HighPrice;
         public int Week52LowPrice;
         public int LifeTimeHighPrice;
         public int LifeTimeLowPrice;

         /// <summary>
         /// Price and quantity units take 21 bytes each; the text is fixed width and not assumed to
         /// be terminated.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
         public byte[] PriceUnit;       /* Price Unit of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
         public byte[] QtyUnit;     /* Quantity Unit of the record */

         public int AssetToken;      /* Asset Token of the record */
         public int Token;       /* Token of the record */
         public int IssueStartDate;      /* Issue Start Date of the record */
         public int IssueMaturityDate;       /* Issue Maturity Date of the record */

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
         public byte[] DeliveryUnit;       /*Ex = 30MT Cotton of quality 1 32mm*/
         public int MinimumLotQuantity;
         public int TickSize;
         public int ExcerciseStartDate;      /* Excercise Start Date of the record */
         public int ExcerciseEndDate;        /* Excercise End Date of the record */
         public int FirstDeliveryDate;       /* First Delivery Date of the record */
         public int LastDeliveryDate;        /* Last Delivery Date of the record */

         /* For RSI */
         public Int64 SumOf19Days;
         public Int64 SumOf49Days;
         public Int64 SumOf99Days;
         public Int64 SumOf199Days;
         public Int64 PrevAverageGain;
         public Int64 PrevAverageLoss;
         /// <summary>
         /// RSI13Sum is the last field, so the struct's size ends after its four bytes.
         /// </summary>
         public int RSI13Sum;

    };//end of struct tagInfoFeedNCDEXFAOAdditionalInfo
}
