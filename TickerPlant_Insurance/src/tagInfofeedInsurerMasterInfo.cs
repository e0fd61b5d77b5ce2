/*
 * Fixed, byte-packed record of insurer master data for marshaling to or from unmanaged memory,
 * where field order and sizes fix each field's byte offset.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace TickerPlant_Insurance
{
    /// <summary>
    /// Pack = 1 removes padding, so the record is 4+101+4+257+4+4+2 = 376 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfofeedInsurerMasterInfo
    {
        public int FTCode;

        /// <summary>
        /// Name fields are inline byte buffers of the stated SizeConst, not strings.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] InsuranceName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] InsuranceShortName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257, ArraySubType = UnmanagedType.U1)]
        public byte[] SourceSiteName;

        public int CreationTime;

        public int LastUpdateTime;

        public Int16 UpdateFlag;
    }
}
