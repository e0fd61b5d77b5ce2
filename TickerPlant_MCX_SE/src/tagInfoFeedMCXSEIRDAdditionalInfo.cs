/*
 * Describes one IRD additional-info record as a packed layout: message header, FTCode, a 16-byte
 * symbol, contract identity, previous-session prices and counts, then weekly, monthly, 52-week and
 * lifetime price ranges. It matches the FAO additional-info layout field for field, except that
 * PrevLTP and PrevClosePrice stand where that record has PreviousToPreviousDayOI and
 * PreviousToPreviousDayClose.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{ 
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIRDAdditionalInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 InstrumentIdentifier;
        public Int32 IdentifierOfTheUnderlying;
        public Int32 ExpiryDate; 
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 PrevLTP;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice; 
        public Int32 PrevLowPrice; 
        public Int32 PrevClosePrice; 
        public Int32 PrevATP; 
        public Int32 PrevWAP; 
        public Int32 PrevSettlementPrice; 
        public Int32 PrevOpenInterest; 
        public Int32 PrevNoOfTrades; 
        public Int32 PrevTotalTradedQty; 
        /// <summary>
        /// This field and WeekTotalTradeValue are the only 8-byte numbers after the header; every
        /// other numeric field here is a 4-byte Int32.
        /// </summary>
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
    }
}
