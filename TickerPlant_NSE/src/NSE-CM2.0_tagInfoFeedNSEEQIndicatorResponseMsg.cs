/*
 * Returns indicator values for one security: series, market type, indicator type, frequency and a
 * reference time, then a fixed inline block of 50 tagInfoFeedNSEEQIndicatorValues entries. That
 * block always spans 50 slots, whatever NoOfRecords holds.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQIndicatorResponseMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3, ArraySubType=UnmanagedType.U1)]
        public byte[] Series;
        public byte MarketType;
        public short IndicatorType;
        public int Frequency;
        public int ReferenceTimeStamp;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=50, ArraySubType=UnmanagedType.U1)]
        public tagInfoFeedNSEEQIndicatorValues[] NSEEQIndicatorValues;
    }
}
