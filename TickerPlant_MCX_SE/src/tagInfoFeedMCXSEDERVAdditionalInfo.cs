/*
 * Lays out the derivatives additional-info message. After the common header it gives the contract
 * identity: FTCode, Symbol, InstrumentName, the two identifiers, expiry, strike and option type.
 * Previous-day, weekly, monthly, 52-week and lifetime statistics follow, and DecimalLocator closes
 * the message. Packed without padding, the body after the header is 155 bytes.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERVAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Symbol[13]    
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR InstrumentName[11]    
        public Byte[] InstrumentName;
        public Int32 UniqueIdentifier;
        public Int32 UnderlyingUniqueIdentifier;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR OptionType[3]  
        public Byte[] OptionType;
        /// <summary>
        /// Prices, quantities, trade counts and open interest are Int32, while the two traded-value
        /// totals are doubles. Because this block mixes four- and eight-byte fields, offsets must
        /// be summed field by field; PrevTotalTradeValue, for example, starts at byte 91 after the
        /// header.
        /// </summary>
        public Int32 PreviousToPreviousDayOI;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PreviousToPreviousDayClose;
        public Int32 PrevATP;
        public Int32 PrevWAP;
        public Int32 PrevSettlementPrice;
        public Int32 PrevOpenInterest;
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
        public double DecimalLocator;
    }
}
