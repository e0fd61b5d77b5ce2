/*
 * Carries the header and a record count, then a fixed block of statistics records.
 */
using System.Runtime.InteropServices;

using TickerPlant_Common;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOMultiMarketStatisticsInfo
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;

        /// <summary>
        /// Ten 82-byte records, 820 bytes in all, are embedded inline whatever NumberOfRecords
        /// holds. The managed array needs ten elements when marshalled out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedNSEFAOMarketStatisticsDetail[] MarketStatisticsDetail;

        #endregion
    }
}
