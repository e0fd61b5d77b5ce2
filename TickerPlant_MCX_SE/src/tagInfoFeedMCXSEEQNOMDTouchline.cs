/*
 * Lays out the equity touchline message with one buy entry and one sell entry. After the header
 * come FTCode, MarketType, UniqueIdentifier, Symbol, Series, IndicativeFlag, reserved fields and
 * DecimalLocator. Then follow the best buy and sell, last trade, ATP, TTQ, OHLC, traded value,
 * PQU, QL, PCP and InstrumentName. Packed without padding, the body is 197 bytes after the header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQNOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int16 MarketType;
        public Int32 UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Symbol[13]    
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Series[3]    
        public Byte[] Series;
        public Int16 IndicativeFlag;
        /// <summary>
        /// Reserved1 to Reserved3 take 11 bytes between IndicativeFlag and DecimalLocator and keep
        /// DecimalLocator at offset 39 after the header; removing any of them would shift every
        /// later field.
        /// </summary>
        public Int32 Reserved1;
        public Int32 Reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] Reserved3;
        public double DecimalLocator;
        public tagInfoFeedMCXSEEQBuy InfoFeedMCXSEEQBuy;
        public tagInfoFeedMCXSEEQSell InfoFeedMCXSEEQSell;
        public Int32 LTP;
        public Int32 LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR LTT[31]    
        public byte[] LTT;
        public Int32 ATP;
        public Int32 TTQ;
        /// <summary>
        /// Reserved4 fills the four bytes between TTQ and the embedded OHLC.
        /// </summary>
        public Int32 Reserved4;
        public tagInfoFeedMCXSEEQOHLC InfoFeedMCXSEEQOHLC;
        public double Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR PQU[21]    
        public Byte[] PQU;
        public double QL;
        public Int32 PCP;
        public Int32 Reserved5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR InstrumentName[11]    
        public Byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Reserved6[11]    
        public Byte[] Reserved6;
    }
}
