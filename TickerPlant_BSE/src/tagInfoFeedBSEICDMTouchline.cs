/*
 * Lays out the BSE ICDM touchline message: the shared feed header, then fixed-length byte fields,
 * then a run of Int32 values, all packed with no padding. The struct has no access modifier, so it
 * is internal to its assembly.
 */
using System;
using System.Runtime.InteropServices;
namespace TickerPlant_BSE
{
#pragma warning disable 1591
    /// <summary>
    /// TFI 38 - BSE ICDM Touchline
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct tagInfoFeedBSEICDMTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        //StripFromHere
        [MarshalAs(UnmanagedType.I4)]
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripId;
        /// <summary>
        /// The byte blocks follow each other with no gaps, counted after the header: Symbol 17 to
        /// 42, SymbolDesc 43 to 93, CompanyName 94 to 194, Ratings 195 to 246, FaceValue 247 to 263
        /// and ISINNO 264 to 294.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] SymbolDesc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] CompanyName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 52, ArraySubType = UnmanagedType.U1)]
        public byte[] Ratings;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17, ArraySubType = UnmanagedType.U1)]
        public byte[] FaceValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] ISINNO;
        /// <summary>
        /// Twelve Int32 fields start at offset 295, so the body after the header is 295 + 12 × 4 =
        /// 343 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 MaturityDate;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 CouponRate;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LTP;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PCP;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 WAP;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 WAY;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LTQ;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TTQ;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Value;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PriceMultiplier;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LUT;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TotalValue;
        //StripUpTillHere
    }
#pragma warning restore 1591
}
