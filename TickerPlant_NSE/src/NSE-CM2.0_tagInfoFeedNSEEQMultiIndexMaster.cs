/*
 * Batches index master entries: a header, a record count and a fixed inline array of 10
 * tagInfoFeedNSEEQIndexMaster entries taking 260 bytes. The array always has 10 slots, whatever
 * NumberOfRecords holds.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQMultiIndexMaster
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=10, ArraySubType=UnmanagedType.Struct)]
        public tagInfoFeedNSEEQIndexMaster[] IndexMasterRecord;
    }
}
