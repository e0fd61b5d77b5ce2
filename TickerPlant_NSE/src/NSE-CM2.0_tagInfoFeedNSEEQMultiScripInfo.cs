/*
 * Batches scrip details: a header, a record count and a fixed inline array of 10
 * tagInfoFeedNSEEQScripDetail entries. The array always spans 10 slots, whatever NumberOfRecords
 * holds.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMultiScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=10, ArraySubType=UnmanagedType.Struct)]
        public tagInfoFeedNSEEQScripDetail[] ScripDetail;
    }
}
