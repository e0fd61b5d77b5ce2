/*
 * Packed 825-byte instrument reference record. It holds an FTCode, fixed-length byte fields for
 * symbols, codes and their descriptions, Int32 dates and figures, an Int64 capital value and two
 * Int16 flags. Text is kept as raw bytes, so the caller chooses the encoding when turning it into
 * strings.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_Tullett
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTullettScripDetail
    {
        public System.Int32 FTCode;

        /// <summary>
        /// Each ByValArray field here occupies exactly its SizeConst bytes inline. Changing any
        /// size shifts every later offset; for example, ISIN currently starts at 686.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Symbol;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ExchangeSymbol;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] MarketGroup;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] MarketGroupDescription;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] InstrumentCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] InstrumentCodeDescription;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Stub;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] StubDescription;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] CurrencyCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] CurrencyCodeDescription;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] CountryCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] CountryCodeDescription;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] BasisCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] BasisCodeDescription;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ProductCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] LongDescription;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ShortDescription;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ISIN;

        /// <summary>
        /// With Pack = 1 this Int32 starts at the unaligned offset 707. It and the three Int32
        /// dates after it run to offset 723.
        /// </summary>
        public System.Int32 CouponRate;

        public System.Int32 MaturityDate;

        public System.Int32 SettlementDate;

        public System.Int32 ListingDate;

        /// <summary>
        /// Tenor (21 bytes at 723) and Ratings (51 bytes at 744) follow the Int32 dates directly.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Tenor;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Ratings;

        /// <summary>
        /// This Int16 sits at offset 795, so ConversionMultiplier begins at the odd offset 797 with
        /// no padding.
        /// </summary>
        public System.Int16 PriceMultiplier;

        public System.Int32 ConversionMultiplier;

        public System.Int32 FaceValue;

        /// <summary>
        /// Eight bytes at offset 805, the only 64-bit field in the record.
        /// </summary>
        public System.Int64 IssueCapital;

        public System.Int32 CreationTime;

        public System.Int32 LastUpdateTime;

        /// <summary>
        /// The two Int16 flags sit at offsets 821 and 823, closing the record at 825 bytes.
        /// </summary>
        public System.Int16 UpdateFlag;

        public System.Int16 RealtimeProcessFlag;
    }
}
