/*
 * Packed 628-byte contract-detail record holding identifiers and text buffers, dates, margin
 * settings, limits and status, with no padding between fields. The text fields are fixed-length
 * byte buffers whose managed arrays must match their SizeConst. The doubles and longs sit at
 * unaligned offsets. tagInfoFeedACEScripInfo places this record directly behind the shared header.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEScripDetail
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEScripDetail
    {
        public int FTCode;
        public short SecurityType;
        /// <summary>
        /// This buffer is 26 bytes, unlike the 31-byte buffers that follow it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] SecurityTypeNAme;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] CommodityGroup;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// First double in the record, at byte offset 167; with Pack = 1, nothing realigns it.
        /// </summary>
        public double BasePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] QuotationUnit;
        /// <summary>
        /// TradingLot is an int lying between two 31-byte buffers, at offset 237.
        /// </summary>
        public int TradingLot;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] TradingUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] AuctionSeries;
        public double PriceTick;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] NearMonthContract;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] FarMonthContract;
        /// <summary>
        /// Six int dates fill offsets 373 to 396.
        /// </summary>
        public int ContractStartDate;
        public int ContractEndDate;
        public int TenderStartDate;
        public int TenderEndDate;
        public int DeliveryStartDate;
        public int DeliveryEndDate;
        /// <summary>
        /// From here on, each margin kind starts with short flag or method codes followed by 8-byte
        /// amounts; the regulatory, additional, long, short and cash groups are each 2 + 2 + 8 + 8
        /// = 20 bytes.
        /// </summary>
        public short InitialMarginType;
        public double InitialMargin;
        public double InitialMarginPercentage;
        public short CSBenefit;
        public double CSBenefitPercentage;
        public short DeliveryMargin;
        public double DeliveryMarginPercentage;
        public short RegulatoryMarginMethod;
        public short RegulatoryMarginEnabled;
        public double RegulatoryMargin;
        public double RegulatoryMarginPercentage;
        public short AddMarginMethod;
        public short AdditionalMarginEnabled;
        public double AdditionalMargin;
        public double AdditionalMarginPercentage;
        public short LongMarginMethod;
        public short LongMarginEnabled;
        public double LongMargin;
        public double LongMarginPercentage;
        public short ShortMarginMethod;
        public short ShortMarginEnabled;
        public double ShortMargin;
        public double ShortMarginPercentage;
        public short CashMarginMethod;
        public short CashMarginEnabled;
        /// <summary>
        /// CashMargin and CashMarginPercentage are 64-bit integers, not doubles, though each still
        /// fills 8 bytes.
        /// </summary>
        public long CashMargin;
        public long CashMarginPercentage;
        /// <summary>
        /// Five doubles, 40 bytes in all, start at offset 535.
        /// </summary>
        public double LimitforAllClient;
        public double LimitforOnlyAllClient;
        public double LimitforOnlyAllOwn;
        public double LimitperClientAccount;
        public double LimitperOwnAccount;
        public short Status;
        public double Multiplier;
        public double PriceBandPercentage;
        /// <summary>
        /// A 31-byte buffer at offset 593; LastUpdateTime follows at 624 and ends the 628-byte
        /// record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] BaseDeliveryCenter;
        public int LastUpdateTime;
    }
}
