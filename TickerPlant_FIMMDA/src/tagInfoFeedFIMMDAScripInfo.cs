/*
 * Gives one record of the FIMMDA scrip master a sequential, byte-packed layout, so a raw buffer
 * can be marshalled straight into it: the common feed header, then the scrip detail. Pack = 1
 * removes alignment padding, so each field starts right after the previous one and text arrives as
 * fixed-size null-padded byte arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_FIMMDA
{
    /// <summary>
    /// One record of the FIMMDA scrip master file: the header followed by the detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedFIMMDAScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// The detail follows the header with no gap, and its body is 311 bytes: 4 for FTCode, 293
        /// for the nine byte arrays (31+26+101+26+11+16+11+16+51), then 8+4+2+4 for the four
        /// numbers.
        /// </summary>
        public tagInfoFeedFIMMDAScripDetail ScripDetail;
    }

    /// <summary>
    /// Each byte length is its CFIMMDAConstants length plus one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedFIMMDAScripDetail
    {
        public System.Int32 FTCode;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Source;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Symbol;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] SymbolDescription;
        /// <summary>
        /// 26 bytes hold the 25-byte short description plus its terminator.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] SymbolShortDescription;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] IndexName;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] IndexIdentifier;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Tenor;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Frequency;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ISIN;
        public System.Int64 MaturityDate;
        public System.Int32 CouponRate;
        /// <summary>
        /// The two-byte PriceMultiplier leaves LastUpdateTime at an offset that is not a multiple
        /// of four, which Pack = 1 allows.
        /// </summary>
        public System.Int16 PriceMultiplier;
        public System.Int32 LastUpdateTime;
    }
}
