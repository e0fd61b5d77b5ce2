/*
 * Declares the byte layout of one mutual fund scrip master record so a raw block can be marshalled
 * straight into it. tagInfoFeedMFScripInfo puts the common feed header ahead of
 * tagInfoFeedMFScripDetail. Sequential layout with Pack = 1 makes the record size the plain sum of
 * its fields, so a file of such records can be read in fixed-size chunks. Each text field is a
 * fixed byte array whose width comes from a CMutualFundConstants length plus one byte.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MutualFund
{
    /// <summary>
    /// One record of the mutual fund scrip master file as the feed writes it; the fields and text
    /// widths are those of CTickerPlantMFScripDetail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMFScripDetail
    {
        /// <summary>
        /// Fields are marshalled in declaration order with no padding, so reordering or retyping
        /// any field moves the offset of every field after it.
        /// </summary>
        public int FTCode;
        public int SchemeCode;
        /// <summary>
        /// SizeConst is the name width plus one, so 100 + 1 gives a 101-byte array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_NAME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MutualFundName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_SCHEME_NAME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SchemeName;
        public short SchemeType;
        public short SchemeCategory;
        public int LaunchDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_OBJECTIVE_OF_SCHEME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ObjectiveOfScheme;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_INDICATE_LOAD_SEPARATELY_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] IndicateLoadSeparately;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_MINIUM_SUBCRIPTION_AMOUNT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MinimumSubscriptionAmount;
        /// <summary>
        /// An 8-byte double that starts directly after MinimumSubscriptionAmount; Pack = 1 adds no
        /// alignment padding before it.
        /// </summary>
        public double PriceMultiplier;
        public int LastTradeTimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_SOURCE_SITE_NAME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SourceSiteName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_UPDATE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MutualFundUpdate;
        /// <summary>
        /// 7 + 1 gives 8 bytes, the same width as the TPSchemeCode slot of
        /// tagInfoFeedMUTUALFUNDProfileReq.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_TP_SCHEME_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] TPSchemeCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_ISIN_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ISINCode;
        public int AMFCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CMutualFundConstants.TERMINAL_MUTUAL_FUND_UNIQUE_SYMBOL_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueSymbol;
    }

    /// <summary>
    /// A scrip master record: the message header and the scheme detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMFScripInfo
    {
        /// <summary>
        /// The header fills the first bytes of the record, and the detail follows with no gap, so
        /// the record size is the header size plus the detail size.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMFScripDetail ScripDetail;
    }
}
