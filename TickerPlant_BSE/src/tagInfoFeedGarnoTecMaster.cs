/*
 * Lays out the BSE MMTM index master record: the shared header followed by the inlined detail
 * struct, packed without padding.
 */
using System;
using System.Runtime.InteropServices;
namespace TickerPlant_BSE
{
#pragma warning disable 1591
    /// <summary>
    /// TFI #39 - BSE MMTM Index Master
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGarnoTecMasterInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        //StripFromHere
        public tagInfoFeedGarnoTecMaster IndexMasterDetail;
        //StripUpTillHere
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedGarnoTecMaster
    {
        //StripFromHere
        [MarshalAs(UnmanagedType.I4)]
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 IndexCode;
        /// <summary>
        /// IndexName covers detail offsets 8 to 58 and IndexLName covers 59 to 159. That puts the
        /// Int16 UpdateFlag at 160 and the two time fields at 162 and 166, for 170 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexLName;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 UpdateFlag;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 CreationTime;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LastUpdateTime;
        //StripUpTillHere
    }
#pragma warning restore 1591
}
