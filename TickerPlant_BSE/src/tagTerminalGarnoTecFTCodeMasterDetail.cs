using System;
using System.Runtime.InteropServices;
namespace TickerPlant_BSE
{
#pragma warning disable 1591
    /// <summary>
    /// TFI #50 - Terminal to TP - BSE Index FT Code Master Detail
    /// TFI #51 - TP to Terminal - BSE Master Detail
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGarnoTecFTCodeMasterInfo
    {
        /// <summary>
        /// This record carries no message header, unlike the feed records. It is only the 20-byte
        /// detail.
        /// </summary>
        public tagTerminalGarnoTecFTCodeMasterDetail GarnoTecFTCodeMasterDetail;
    }

    /// <summary>
    /// TFI # 50 - Terminal to TP - BSE Index FT Code Master Detail
    /// TFI # 51 - TP to Terminal - BSE Master Detail
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGarnoTecFTCodeMasterDetail
    {
        //StripFromHere
        [MarshalAs(UnmanagedType.I4)]
        public Int32 IndexFTCode;
        /// <summary>
        /// There are five Int32 fields at fixed offsets 0, 4, 8, 12 and 16. Changing any type
        /// shifts the rest.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 FTCode;
        /// <summary>
        /// This flag is four bytes here but two bytes in the index master record.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 UpdateFlag;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 CreationTime;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LastUpdateTime;
        //StripUpTillHere
    }
#pragma warning restore 1591
}
