/*
 * Holds one equity scrip's static reference data as a packed 442-byte block that the interop
 * marshaller copies field by field in declaration order. The text fields are fixed-size byte
 * buffers, and the numeric fields follow them with no alignment padding.
 */
using TickerPlant_Common;
using System.Runtime.InteropServices;

namespace TickerPlant_CSE
{
    /// <summary>
    /// Pack = 1 keeps every offset contiguous. For example, IssueType is a single byte at offset
    /// 282, so IssueDate starts at offset 309 and not at a 4-byte boundary.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCSEEQScripDetail
    {
        public int FTCode;

        /// <summary>
        /// Each ByValArray field should hold exactly its SizeConst elements when marshalled. The
        /// bytes are stored inline in the block, not as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] ShortSymbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] SymbolDescription;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] DisplaySymbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueSymbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] SubType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] SecurityCode;

        public byte IssueType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] IssueTypeDescription;

        public int IssueDate;
        public int ListingDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] Issuer;
        public int SectorID;
        public short SecurityStatus;
        public int ParValue;
        public int IssuedQty;
        public int IssuedPrice;
        public int ForeignPercent;
        public int AcceptRate;
        public int PriceTicks;
        public short XC;
        public short XD;
        public short XR;
        public int HighPx;
        public int LowPx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Remarks;

        /// <summary>
        /// This is the last field and ends at byte 442, so adding any field after it changes the
        /// total size.
        /// </summary>
        public int LastUpdateTime;
    }
}
