/*
 * Declares the raw layout of a fund quote: the common feed header followed by the quote fields,
 * packed with no padding so a received byte block maps onto it directly. The text widths come from
 * ENUM_MF plus one byte, giving 101, 151, 8 and 21 bytes.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MutualFund
{
    /// <summary>
    /// Fund quote as it comes off the wire; the fields and text widths are those of
    /// CTickerPlantMFTouchline, which ConvertStructToClassInfo fills from it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMFTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ENUM_MF.TICKERPLANT_MAX_MF_COMPANY + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MutualFundName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ENUM_MF.TICKERPLANT_MAX_MF_SCHEME_NAME + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SchemeName;
        public short SchemeType;
        public short SchemeCategory;
        public int LaunchDate;
        public int LastTradedDate;
        public double PriceMultiplier;
        /// <summary>
        /// CurrentNAV, BuyPrice, SellPrice and PreviousDayNAV are 4-byte integers laid one after
        /// another, not doubles like PriceMultiplier.
        /// </summary>
        public int CurrentNAV;
        public int BuyPrice;
        public int SellPrice;
        public int PreviousDayNAV;
        public int LastTradeTimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ENUM_MF.TICKERPLANT_MAX_MF_SCHEME_CODE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] TPSchemeCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ENUM_MF.TICKERPLANT_MAX_MF_ISIN_CODE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ISINCode;
    }
}
