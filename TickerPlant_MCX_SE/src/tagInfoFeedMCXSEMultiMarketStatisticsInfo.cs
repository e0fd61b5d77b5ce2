/*
 * Batches market statistics entries behind one header: NumberOfRecords, then a block that always
 * marshals as ten detail entries, whatever that count says.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEMultiMarketStatisticsInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEMarketStatisticsDetail[] MarketStatisticsDetail;
    }
}
