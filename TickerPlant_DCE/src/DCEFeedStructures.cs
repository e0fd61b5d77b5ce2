/*
 * Defines the fixed binary layouts of DCE feed messages and of the DCE scrip master file record,
 * for moving between raw bytes and managed structs through the interop marshaller. Sequential
 * layout with Pack = 1 removes padding, so each field starts right after the one before it. Byte
 * arrays marshal inline as exactly SizeConst bytes, and a managed array of another length fails to
 * marshal. The touchline and additional-info structs share one identity prefix, while the scrip
 * info record nests the scrip detail after the header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_DCE
{
    /// <summary>
    /// Open, high, low and close rates of the session inside the DCE touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDCEOHLC
    {
        /// <summary>
        /// Four 4-byte rates make this 16 bytes, embedded inline in the touchline at
        /// InfoFeedDCEOHLC.
        /// </summary>
        public Int32 OpenRate;
        public Int32 HighRate;
        public Int32 LowRate;
        public Int32 CloseRate;
    }

    /// <summary>
    /// One touchline of a DCE contract, in the field order of CTickerPlantDCETouchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDCETouchline
    {
        /// <summary>
        /// The header is embedded by value, so its bytes come first and every touchline field lies
        /// at an offset shifted by the header's size.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// The width is the length constant plus one. For example, a length of 10 would give 11
        /// bytes, and ExchangeSymbol would begin 11 bytes after Symbol.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_OPTION_TYPE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// The two 2-byte multipliers follow the byte arrays without padding, so the Int32 fields
        /// after them may sit at unaligned offsets in the raw buffer.
        /// </summary>
        public Int16 PriceMultiplier;
        public Int16 StrikePriceMultiplier;
        public Int32 ContractExpiry;
        public Int32 StrikePrice;
        public Int32 BidVolume;
        public Int32 BidRate;
        public Int32 AskVolume;
        public Int32 AskRate;
        public Int32 PercentNetChange;
        public Int32 VWAP;
        public Int32 NetChange;
        public Int32 LastTradedRate;
        public Int32 LastTradedVolume;
        public Int32 LastTradedTime;
        public Int32 TotalVolumeTraded;
        public Int32 LimitHighPrice;
        public Int32 LimitLowPrice;
        public Int32 OpenInterest;
        public Int32 PreviousCloseRate;
        public Int32 SettlementPrice;
        public Int32 SettlementDate;
        /// <summary>
        /// Without Pack = 1 the marshaller could pad before this 8-byte double and shift every
        /// later field.
        /// </summary>
        public Double Value;
        public tagInfoFeedDCEOHLC InfoFeedDCEOHLC;
        public Int16 SessionIndicator;
    }

    /// <summary>
    /// Previous-session, week, month, 52-week and lifetime figures of one DCE contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDCEAdditionalInfo
    {
        /// <summary>
        /// The fields from the header through StrikePrice have the same order and widths as in the
        /// touchline, so these shared fields lie at the same offsets in both messages.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_OPTION_TYPE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int16 PriceMultiplier;
        public Int16 StrikePriceMultiplier;
        public Int32 ContractExpiry;
        public Int32 StrikePrice;
        public Int32 PrevATP;
        public Int32 PrevWAP;
        public Int32 PrevSettlementPrice;
        public Int32 PrevLTP;
        public Int32 PrevNoOfTrades;
        public Int32 PrevTotalVolumeTraded;
        /// <summary>
        /// The fields from here on follow, in order and type, the figures held by
        /// CTickerPlantDCEAdditionalInfo.
        /// </summary>
        public Double PrevTotalTradeValue;
        public Int32 WeekTotalTradedQty;
        public Double WeekTotalTradeValue;
        public Int32 PrevOpenInterest;
        public Int32 PreviousOpenRate;
        public Int32 PreviousHighRate;
        public Int32 PreviousLowRate;
        public Int32 PrevClosePrice;
        public Int32 WeekClosePrice;
        public Int32 WeekHighPrice;
        public Int32 WeekLowPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
    }

    /// <summary>
    /// One contract of the DCE scrip master file, as CGetDCEScripFromFile writes and reads it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDCEScripDetail
    {
        /// <summary>
        /// This struct has no header of its own, because the header sits in
        /// tagInfoFeedDCEScripInfo. ExpiryDate comes before OptionType and there is no
        /// PriceMultiplier, so offsets differ from the touchline after ExchangeSymbol.
        /// </summary>
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        public Int32 ExpiryDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_OPTION_TYPE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 StrikePrice;
        public Int32 LastUpdateTime;
        public Int16 StrikePriceMultiplier;
        public Int16 SessionIndicator;
        /// <summary>
        /// Each text field takes its length constant plus one byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_TRADING_UNIT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] TradingUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_PRICE_QUOTE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] PriceQuote;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_TICK_SIZE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] TickSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_DESCRIPTION_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Description;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CDCEConstants.INFOFEED_DCE_DISPLAY_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] DisplaySymbol;
        public Int16 RealTimeProcessFlag;
        public Int16 TPPrecision;
    }

    /// <summary>
    /// One record of the DCE scrip master file: the header and one contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDCEScripInfo
    {
        /// <summary>
        /// The header and detail are both embedded by value, so one record's size is the header
        /// size plus the detail size.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedDCEScripDetail ScripDetail;
    }
}
