/*
 * Gives the byte layout of one debt scrip master record, which marshalling maps in declaration
 * order with no padding. The outer struct embeds the common header and then the detail by value,
 * so the detail's offsets begin at the header's size. Each text field is a fixed inline byte
 * array. Changing a width or a field type here moves every later field and changes the record
 * size, so consecutive records in a file would then be read from wrong offsets.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// One NSE debt market scrip master record as the scrip master file holds it, packed with no
    /// padding. The text widths are the buffers CTickerPlantNSEDEBTScripDetail allocates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEDEBTScripDetail
    {
        public Int32 FTCode;
        /// <summary>
        /// A separate Int32 from FTCode, taking 4 more bytes before the text fields.
        /// </summary>
        public Int32 Token;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 MaturityDate;
        public Int32 IssueDate;
        public Int32 SettlementDay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] SecurityName;
        public Int32 RegularLot;
        /// <summary>
        /// One byte, so TickSize begins right after it with no alignment gap.
        /// </summary>
        public byte MarketType;
        /// <summary>
        /// An 8-byte floating value here, unlike the integer tick size of the F&amp;O detail.
        /// </summary>
        public Double TickSize;
        /// <summary>
        /// One byte between TickSize and CouponRate, kept as a single byte so CouponRate's offset
        /// stays right.
        /// </summary>
        public byte DeleteFlag;
        public Int32 CouponRate;
        public Double IssueSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        /// <summary>
        /// Int32 here, while the other debt and bond layouts give their price multiplier other
        /// widths; each struct must keep its own.
        /// </summary>
        public Int32 PriceMultipiler;
        public Int32 CompanyFTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 151, ArraySubType = UnmanagedType.U1)]
        public byte[] PlatFormType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] IssuerName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] IssuerDesc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] IssueDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] CouponType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] CouponFrequency;
        public Double FaceValue;
        public Double PaidUPValue;
        public Double IssuePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 151, ArraySubType = UnmanagedType.U1)]
        public byte[] CreditRatings;
        public Double TotalNumberOfBond;
        public Int32 AllotmentDate;
        public Int32 RedemptionDate;
        public Double RedemptionAmount;
        public Int32 FirstIPDate;
        public Int32 LastIPDate;
        public Int32 NextIPDate;
        public Int32 CallDate;
        public Double CallAmount;
        public Int32 PutDate;
        /// <summary>
        /// PutAmount is an Int32 while CallAmount is a Double, so the two amounts differ in width.
        /// </summary>
        public Int32 PutAmount;
        public Int32 LockInUpToDate;
        public Int32 LastUpdateDateandTime;
    }

    /// <summary>
    /// Message form of the debt scrip master record: the common header followed by the detail;
    /// the scrip master file is a run of these records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEDEBTScripInfo
    {
        /// <summary>
        /// The header comes first, so the detail's first field follows directly after the header's
        /// last byte.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// Embedded by value, so its arrays are marshalled inline as part of this one record.
        /// </summary>
        public tagInfoFeedNSEDEBTScripDetail ScripDetail;
    }
}
