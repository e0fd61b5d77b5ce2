/*
 * Declares the fixed byte layout of one scrip detail record for this feed, and a message that puts
 * the common feed header directly in front of that record. Both structs use sequential layout with
 * Pack = 1, so the runtime marshaller maps them field by field onto raw bytes with no padding in
 * between. Field order and every SizeConst therefore decide where each field lies in the byte
 * stream.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_BSEINX
{
    /// <summary>
    /// Pack = 1 puts each field straight after the one before it. For example, ContractTokenNo is
    /// at offset 0, AssetCode at 4, and AssetSymbol fills bytes 8 to 20, so FTCode starts at offset
    /// 21, not at an aligned 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXScripDetail
    {
        public int ContractTokenNo;
        public int AssetCode;
        /// <summary>
        /// ByValArray stores the array inline as exactly SizeConst bytes rather than as a pointer.
        /// When the struct is read with Marshal.PtrToStructure, each such byte[] comes back holding
        /// SizeConst bytes. In a default struct these arrays are null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] AssetSymbol;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int StrikePrice;
        public int ExpiryDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] AssetClass;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingAsset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingAssetGroup;
        public int BasePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] AssetDescription;
        public int QuotationQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] QuotationUnit;
        public int CapacityGroupId;
        public int SpreadInstrumentId;
        public int ProductId;
        public int PartitionId;
        public int TradableLot;
        public int TickSize;
        public int NearMonthContractTokenNo;
        public int FarMonthContractTokenNo;
        public int ContractStartDateTime;
        public int ContractEndDateTime;
        public int TenderStartDateTime;
        public int TenderEndDate;
        public int DeliveryStartDate;
        public int DeliveryEndDate;
        public int MaturityDateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] QuantoProductIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] RecordDeleted;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractName;
        public int PriceNumerator;
        public int PriceDenominator;
        public int GeneralNumerator;
        public int GeneralDenominator;
        public int LotNumerator;
        public int LotDenominator;
        public int DecimalLocator;
        /// <summary>
        /// This 51-byte block holds its place in the layout; removing or resizing it would shift
        /// every later field, from TradingCurrency onward.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] TradingCurrency;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementCurrency;
        public int DeliveryWeight;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] DeliveryUnit;
        public int ContractMonth;
        public int Reserved2;
        public int DeliveryContractSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] PerformanceBondCurrency;
        public int ComplexInstrumentType;
        public int Reserved3;
        public int Reserved4;
        public int CreateTime;
        public int LastUpdateTime;
    }
    /// <summary>
    /// The scrip message is the feed header followed by the scrip detail, packed with no gap
    /// between them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEINXScripInfo
    {
        /// <summary>
        /// The header comes first, so the detail starts at an offset equal to the header's
        /// marshalled size.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedBSEINXScripDetail ScripDetail;
    }
}
