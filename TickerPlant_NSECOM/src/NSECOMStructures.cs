/*
 * Declares the fixed binary layouts of three feed messages and the records they embed, so raw
 * message bytes can be marshaled to and from managed structs. A scrip information message is a
 * common header followed by a detail record. A spread order update carries two contract legs and
 * two five-entry arrays of best buy and sell entries. A touchline carries one contract with a
 * single best buy and best sell, an embedded OHLC record and four more entries per side. Every
 * struct is sequential with one-byte packing, so field order and sizes alone fix every offset.
 */
using System;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// Pack = 1 removes all padding, so each field starts right after the previous one. Adding,
    /// removing or reordering a field here or in the embedded detail record changes the byte layout
    /// that messages are read with.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOScripInfo
    {
        /// <summary>
        /// The header comes first, so the detail record starts at an offset equal to the header's
        /// marshaled size.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSECOMFAOScripDetail ScripDetail;
    };

    /// <summary>
    /// Text fields are raw fixed-length byte arrays rather than strings, so the marshaler does no
    /// character conversion. Any decoding or trimming of padding is left to the code that reads
    /// them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOScripDetail
    {
        public Int32 FTCode;
        public Int32 Token;
        public Int32 AssetToken;
        /// <summary>
        /// ByValArray embeds exactly SizeConst bytes inline rather than a pointer, so these 7 bytes
        /// sit directly after AssetToken, at offset 12 of the record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] Series;
        /// <summary>
        /// Reserved arrays carry no named data but still occupy bytes in the layout, so dropping
        /// one shifts every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public Byte[] Reserved;
        /// <summary>
        /// Worked offset: three Int32 fields take 12 bytes, then arrays of 7 + 11 + 3 + 5 bytes
        /// bring ExpiryDate to offset 38. That is not a multiple of four, and the one-byte packing
        /// keeps it there instead of padding it to 40.
        /// </summary>
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] Precision;
        public Int16 CALevel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public Byte[] Reserved2;
        public Int16 AdmissionType;
        public Int16 IssueRate;
        public Int16 NormalSecurityStatus;
        public Int16 NormalMarketAllowed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] Reserved33;
        public Int16 OddLotSecurityStatus;
        public Int16 OddLotMarketAllowed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] Reserved331;
        public Int16 SpotSecurityStatus;
        public Int16 SpotMarketAllowed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] Reserved332;
        public Int16 AuctionSecurityStatus;
        public Int16 AuctionMarketAllowed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] Reserved333;
        public Int32 IssueStartDate;
        public Int32 SettlementDate;
        public Int32 ContractMaturityDate;
        public Int32 MarginPercentage;
        public Int32 MinimumLotQuantity;
        public Int32 BoardLotQuantity;
        public Int32 TickSize;
        /// <summary>
        /// This is the record's only eight-byte floating-point field, and the packing does not pad
        /// it to an eight-byte boundary.
        /// </summary>
        public Double IssuedCapital;
        public Int32 FreezeQuantity;
        public Int32 WarningQuantity;
        public Int32 ListingDate;
        public Int32 ExpulsionDate;
        public Int32 ReadmissionDate;
        public Int32 RecordDate;
        public Int32 NoDeliveryStartDate;
        public Int32 NoDeliveryEndDate;
        public Int32 LowPriceRange;
        public Int32 HighPriceRange;
        public Int32 ExDate;
        public Int32 BookClosureStartDate;
        public Int32 BookClosureEndDate;
        public Int32 LocalDBUpdateDateTime;
        public Int32 ExcerciseStartDate;
        public Int32 ExcerciseEndDate;
        public Int16 TickerSelection;
        public Int16 QuantityMultiplier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public Byte[] QualitySpecs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public Byte[] Name;
        public Byte AGMEGM;
        public Byte InterestDividend;
        public Byte RightsBonus;
        public Byte SpecialTerms;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25, ArraySubType = UnmanagedType.U1)]
        public Byte[] CommoditySpecs;
        public Byte ExStyle;
        public Byte ExAllowed;
        public Byte ExRejectionAllowed;
        public Byte PlAllowed;
        public Byte CheckSum;
        public Byte IsCorporateAdjusted;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] SymbolForAsset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[] InstrumentOfAsset;
        public Int32 BasePrice;
        public Byte DeleteFlag;
        public Byte MarketType;
    };

    /// <summary>
    /// The two leg descriptions (code, instrument, symbol, expiry, strike, option type) use
    /// identical field sizes and sit back to back, followed by the market data for the pair.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOSpreadOrderUpdateInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[] Instrument1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol1;
        public Int32 ExpiryDate1;
        public Int32 StrikePrice1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType1;
        public Int32 FTCode2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[] Instrument2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol2;
        public Int32 ExpiryDate2;
        public Int32 StrikePrice2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType2;
        public Int32 NSECOMFAOTimeStamp;
        /// <summary>
        /// Each entry is four Int32 fields, or 16 bytes, so these five entries take 80 bytes
        /// inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedNSECOMFAOSpreadBestBuySell[] InfoFeedNSECOMFAOSpreadBestBuySell;
        public Int32 TotalTradedQty;
        public Int32 OpeningPriceDifference;
        public Int32 DayHighPriceDifference;
        public Int32 DayLowPriceDifference;
        public Int32 ClosePriceDifference;
        public Int32 LastTradedPriceDifference;
        public Int32 PreviousClosePrice;
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        /// <summary>
        /// A second five-entry block of the same record type closes the message, which brings the
        /// total to ten entries.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedNSECOMFAOSpreadBestBuySell[] InfoFeedNSECOMFAOSpreadBestBuySellExtended;
    };

    /// <summary>
    /// A single 16-byte entry pairs the buy price and quantity with the sell price and quantity,
    /// and both spread arrays use it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOSpreadBestBuySell
    {
        public Int32 BestBuyOrderPrice;
        public Int32 BestBuyOrderQty;
        public Int32 BestSellOrderPrice;
        public Int32 BestSellOrderQty;
    };

    /// <summary>
    /// Unlike the spread update, this message keeps the first best buy and best sell as separate
    /// embedded records and places further entries in four-element arrays at the end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECOMFAOTouchline
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public Byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] Symbol;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;
        public Byte MarketType;
        /// <summary>
        /// Because of the one-byte MarketType, this field lies 4 + 7 + 11 + 4 + 4 + 3 + 1 = 34
        /// bytes after the start of FTCode, an offset that is not a multiple of four.
        /// </summary>
        public Int32 NSECOMFAOTimestamp;
        public tagInfoFeedNSECOMFAOBestBuy InfoFeedNSECOMFAOBestBuy;
        public tagInfoFeedNSECOMFAOBestSell InfoFeedNSECOMFAOBestSell;
        public Int32 LastTradedPrice;
        public Int32 TotalTradedQty;
        public Byte ContractStatus;
        public tagInfoFeedNSECOMFAOOHLC InfoFeedNSECOMFAOOHLC;
        public Int32 AverageTradedPrice;
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        public Int32 TotalTurnover;
        public Int32 PreviousClosePrice;
        /// <summary>
        /// Here best buy and best sell entries are kept in separate arrays rather than paired as in
        /// the spread message. The sell array comes last, so it ends the message.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedNSECOMFAOBestBuy[] InfoFeedNSECOMFAOBestBuyExtended;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedNSECOMFAOBestSell[] InfoFeedNSECOMFAOBestSellExtended;
    };
}
