/*
 * Packed index snapshot: header, FTCode, unique identifier, indicative flag, 13 name bytes, a
 * double decimal locator, LTP, an EQ OHLC block, PCP and 11 instrument-name bytes. It reuses the
 * OHLC type of the EQ touchline, so changing that type changes this layout too.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIndex
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 UniqueIdentifier; 
        public Int16 IndicativeFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        public double DecimalLocator; 
        public Int32 LTP;
        public tagInfoFeedMCXSEEQOHLC InfoFeedMCXSEEQOHLC;
        public Int32 PCP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
    }
}
