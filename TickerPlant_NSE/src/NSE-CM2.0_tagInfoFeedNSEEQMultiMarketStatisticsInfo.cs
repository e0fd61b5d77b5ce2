/*
 * Batches statistics: a header, a record count and a fixed inline array of 10
 * tagInfoFeedNSEEQMarketStatisticsDetail entries taking 550 bytes. The array always has 10 slots,
 * whatever NumberOfRecords holds.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMultiMarketStatisticsInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=10, ArraySubType=UnmanagedType.Struct)]
        public tagInfoFeedNSEEQMarketStatisticsDetail[] MarketStatisticsDetail;
    }
}
