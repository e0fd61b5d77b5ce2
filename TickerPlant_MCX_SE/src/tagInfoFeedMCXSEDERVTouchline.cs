/*
 * Lays out the derivatives touchline message with five buy entries and five sell entries. Its
 * leading fields, up to DecimalLocator, match the single-entry touchline. After that point the two
 * arrays replace the single buy and sell structs. TBQ, TSQ and NumberOfTrades are also inserted
 * between PCP and IsSpreadToken, so past DecimalLocator the two layouts cannot be read with each
 * other's offsets.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERVTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 UniqueIdentifier;
        public Int32 UnderlyingUniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Symbol[13]    
        public Byte[] Symbol;
        /// <summary>
        /// Reserved1 holds two bytes between Symbol and ExpiryDate; removing it would move every
        /// later field.
        /// </summary>
        public Int16 Reserved1;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public double DecimalLocator;

        /// <summary>
        /// The buy and sell sides are kept in two separate five-entry arrays rather than as
        /// interleaved pairs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEDERVBuy[] InfoFeedMCXSEDERVBuy;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEDERVSell[] InfoFeedMCXSEDERVSell;
        public Int32 LTP;
        public Int32 LTQ;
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
        /// <summary>
        /// TBQ and TSQ are doubles, unlike the Int32 quantities inside each buy and sell entry.
        /// </summary>
        public double TBQ;
        public double TSQ;
        public Int32 NumberOfTrades;
        public Int32 IsSpreadToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR InstrumentName[11]    
        public Byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Reserved2[3]    
        public Byte[] Reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR ProductMonth[11]    
        public Byte[] ProductMonth;
    }
}
