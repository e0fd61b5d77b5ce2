/*
 * Describes one fixed-size scrip detail record that the interop marshaller can copy to and from
 * unmanaged memory. Text fields are inline byte arrays of fixed length rather than strings. All
 * fields sit back to back with no padding, so the record totals 377 bytes and every offset depends
 * only on field order and sizes.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEWDMScripDetail
    {

        public int FTCode;
        /// <summary>
        /// Each ByValArray field takes exactly SizeConst bytes inline. Changing a SizeConst or
        /// reordering fields shifts every later offset and the total size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] SecurityType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U1)]
        public byte[] SecurityName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] IssueName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] IssueDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] IssuerName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] IssuerDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] ShortSymbol;
        public int IssueDate;
        public int MaturityDate;
        public int LastIPDate;
        public int NextIPDate;
        public short PriceMultiplier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] CouponFrequency;
        public int LastTradeDate;
        public int LastTradedPrice;
        public int LastUpdateTime;
        public byte UpdateFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        /// <summary>
        /// With Pack = 1 this double starts at byte offset 263 (4 + 188 bytes of text + 16 + 2 + 13
        /// + 12 + 1 + 27), not on an 8-byte boundary.
        /// </summary>
        public double FaceValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] CreditRatings;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] CompanyName;
        public int CompanyFTCode;
    }
}
