/*
 * Lays out the equity additional-info message. After the common header come FTCode, MarketType,
 * UniqueIdentifier, Symbol and Series. Previous-day, weekly, monthly, 52-week and lifetime
 * statistics follow, then fundamentals and circuit limits. Packed with no padding, the body after
 * the header is 169 bytes.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int16 MarketType;
        public Int32 UniqueIdentifier;
        /// <summary>
        /// Symbol is 16 bytes here, wider than the 13-byte Symbol in the equity touchline, so
        /// Series starts at offset 26 after the header.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Series[3]  
        public Byte[] Series;
        public Int32 PrevLTP;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PreviousToPreviousDayClose;
        public Int32 PrevATP;
        public Int32 PrevWAP;
        public Int32 PrevNoOfTrades;
        public Int32 PrevTotalTradedQty;
        public double PrevTotalTradeValue;
        public Int32 WeekTotalTradedQty;
        public double WeekTotalTradeValue;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
        /// <summary>
        /// EPSTTM and BookValue are Int32 while NoOfShare and NetSalesTTM are doubles, so this run
        /// alternates between four- and eight-byte fields.
        /// </summary>
        public Int32 EPSTTM;
        public double NoOfShare;
        public Int32 BookValue;
        public double NetSalesTTM;
        public Int32 Week52HighMsgTimeStamp;
        public Int32 Week52LowMsgTimeStamp;
        public double DecimalLocator;
        public Int32 LowerCircuitLimit;
        public Int32 UpperCircuitLimit;
    }
}
