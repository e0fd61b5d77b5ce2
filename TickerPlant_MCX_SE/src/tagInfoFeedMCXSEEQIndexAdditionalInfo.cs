/*
 * Lays out the index additional-info message: the header, FTCode, UniqueIdentifier, a 21-byte
 * IndexName, fifteen Int32 price and timestamp fields, and a closing double DecimalLocator, 97
 * bytes in all after the header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQIndexAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 UniqueIdentifier;
        /// <summary>
        /// IndexName is 21 bytes here but 13 bytes in the index master record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR IndexName[21]    
        public Byte[] IndexName;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PreviousToPreviousDayClose;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        /// <summary>
        /// The two 52-week timestamps sit between the 52-week prices and the lifetime prices, and
        /// all of them are Int32.
        /// </summary>
        public Int32 Week52HighMsgTimeStamp;
        public Int32 Week52LowMsgTimeStamp;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
        public double DecimalLocator;
    }
}
