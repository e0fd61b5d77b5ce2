using System;
using System.Runtime.InteropServices;

namespace TickerPlant_GlobalIndices
{
    /// <summary>
    /// One record of GlobalIndicesScripMaster.dat: the header followed by the detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGlobalIndicesScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedGlobalIndicesScripDetail ScripDetail;
    }

    /// <summary>
    /// Field order follows CTickerPlantGlobalIndicesScripDetail; the names are 21 and 41 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGlobalIndicesScripDetail
    {
        public System.Int32 BourseCode;
        public System.Int32 Valoren;
        public System.Int32 FTCode;
        public System.Int16 IndexCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] IndexName;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] IndexLName;

        public System.Int32 LastUpdateTime;
    }

    /// <summary>
    /// Global indices touchline as it comes off the wire; the field order follows
    /// CTickerPlantGlobalIndicesTouchline (the names do not come with it).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGlobalIndicesTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public System.Int32 FTCode;
        public System.Int16 IndexCode;
        public System.Int32 OpenIndexValue;
        public System.Int32 HighIndexValue;
        public System.Int32 LowIndexValue;
        public System.Int32 CloseIndexValue;
        public System.Int32 High52WeekIndexValue;
        public System.Int32 Low52WeekIndexValue;
        public System.Int32 PreviousClosingIndex;
        public System.Int32 LastUpdateTime;
    }
}
