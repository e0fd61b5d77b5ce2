/*
 * Lays out a derivatives touchline message that carries a single buy entry and a single sell
 * entry. After the header come the contract identity and DecimalLocator, then the best buy and
 * sell, last trade, ATP, TTQ and OI. OHLC, traded value and the trailing descriptive fields come
 * last. Packed with no padding, the body is 199 bytes after the header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERVNOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 UniqueIdentifier;
        public Int32 UnderlyingUniqueIdentifier;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Symbol[13]    
        public Byte[] Symbol;
        /// <summary>
        /// Reserved1 keeps its two bytes so that ExpiryDate stays at offset 27 after the header;
        /// removing it would shift every later field.
        /// </summary>
        public Int16 Reserved1;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public double DecimalLocator;
        /// <summary>
        /// Buy and Sell are embedded eight-byte structs that occupy bytes 46 to 61 after the
        /// header.
        /// </summary>
        public tagInfoFeedMCXSEDERVBuy InfoFeedMCXSEDERVBuy;
        public tagInfoFeedMCXSEDERVSell InfoFeedMCXSEDERVSell;
        public Int32 LTP;
        public Int32 LTQ;
        /// <summary>
        /// LTT is 31 raw bytes, and marshalling does not turn it into a time value.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR LTT[31]    
        public byte[] LTT;
        public Int32 ATP;
        public Int32 TTQ;
        public Int32 OI;
        public tagInfoFeedMCXSEDERVOHLC InfoFeedMCXSEDERVOHLC;
        public double Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR PQU[21]  
        public Byte[] PQU;
        public double QL;
        public Int32 PCP;
        public Int32 IsSpreadToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR InstrumentName[11]    
        public Byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Reserved2[3]    
        public Byte[] Reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR ProductMonth[11]    
        public Byte[] ProductMonth;
    }
}
