/*
 * Lays out an equity indicator response: the header, FTCode, MarketType and a 3-byte Series, then
 * the indicator type, frequency, reference timestamp and a record count, and finally 50 inline
 * type/value pairs. The fields before the array take 23 bytes after the header, and each 10-byte
 * pair fills a fixed 500-byte block.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQIndicatorResponseMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int16 MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR Series[3]    
        public Byte[] Series;
        public Int16 IndicatorType;
        public Int32 Frequency;
        public Int32 ReferenceTimeStamp;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedMCXSEEQIndicatorValues[] IndicatorValues;        
    }
    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQIndicatorValues
    {
        public Int16 IndicatorType;
        public double IndicatorValues;
    }
}
