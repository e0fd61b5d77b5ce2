/*
 * Describes, byte for byte, one EQ touchline record for Marshal-based conversion: the shared
 * message header, instrument identity, five buy and five sell entries, last-trade fields, totals,
 * an OHLC block and trailing text fields. Pack = 1 removes all alignment padding, so declared
 * order is the byte order and each field starts right after the one before.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// Being an Int16 with no padding after it, MarketType ends exactly where UniqueIdentifier
        /// begins, two bytes on rather than four.
        /// </summary>
        public Int16 MarketType;
        public Int32 UniqueIdentifier;
        /// <summary>
        /// ByValArray fields are stored inline. PtrToStructure always allocates exactly SizeConst
        /// elements, and a shorter managed array makes StructureToPtr fail.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;
        public Int16 IndicativeFlag; 
        public Int32 Reserved1; 
        public Int32 Reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved3;
        public double DecimalLocator;
        /// <summary>
        /// The buy side and the sell side each occupy five inline entries, however many of them
        /// carry data.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedMCXSEEQBuy[] InfoFeedMCXSEEQBuy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedMCXSEEQSell[] InfoFeedMCXSEEQSell;
        public Int32 LTP; 
        public Int32 LTQ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT; 
        public Int32 ATP;
        public Int32 TTQ;
        public Int32 Reserved4;
        public tagInfoFeedMCXSEEQOHLC InfoFeedMCXSEEQOHLC;
        public double Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] PQU;
        public double QL;
        public Int32 PCP;
        public double TBQ; 
        public double TSQ;
        public Int32 NumberOfTrades; 
        public Int32 Reserved5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved6;

    }
}
