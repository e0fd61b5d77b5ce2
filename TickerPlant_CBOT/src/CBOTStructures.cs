/*
 * Lays out the CBOT touchline, additional-information and scrip master records byte for byte. Each
 * message begins with tagInfoFeedMsgHeader and uses Sequential layout with Pack = 1, so fields sit
 * in declaration order with no padding. The scrip master struct is also the record format of the
 * master file. CCBOTCommodityScripInfo reads and writes it in blocks of its Marshal.SizeOf, checks
 * file length against that size, and seeks to (recordNo - 1) * size. Any field change therefore
 * breaks the size check and the offsets for files already written.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// CBOT messages as they come off the wire (and as the scrip master file holds them): the
    /// message header first, then the fields, packed with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCBOTOHLC
    {
        public Int32 OpenRate;
        public Int32 HighRate;
        public Int32 LowRate;
        public Int32 CloseRate;
    }

    /// <summary>
    /// Touchline broadcast of one CBOT contract, with its best bid and ask.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCBOTTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// Each array takes its full SizeConst bytes inline regardless of the text. The offsets of
        /// all later fields therefore depend on these three constants.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCBOTConstants.INFOFEED_CBOT_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCBOTConstants.INFOFEED_CBOT_EXCHANGE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCBOTConstants.INFOFEED_CBOT_OPTION_TYPE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// Pack = 1 puts these Int16 values directly after the option type bytes, with no alignment
        /// gap.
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
        public tagInfoFeedCBOTOHLC InfoFeedCBOTOHLC;
        public Int16 SessionIndicator;
        public Int32 SettlementPrice;
        public Int32 SettlementDate;
    }

    /// <summary>
    /// Previous-day and period statistics of one CBOT contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCBOTAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCBOTConstants.INFOFEED_CBOT_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCBOTConstants.INFOFEED_CBOT_EXCHANGE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCBOTConstants.INFOFEED_CBOT_OPTION_TYPE_LEN + 1, ArraySubType = UnmanagedType.U1)]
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
        /// Doubles are 8 bytes each and unaligned under Pack = 1.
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
        /// <summary>
        /// This trailing Int16 is absent from the BURSA MALAYSIA additional record, so the two
        /// layouts differ by 2 bytes at the end.
        /// </summary>
        public Int16 SessionIndicator;
    }

    /// <summary>
    /// Contract detail of one CBOT scrip; one record of the scrip master file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCBOTScripDetail
    {
        public Int32 FTCode;
        /// <summary>
        /// The conversion methods copy 21 bytes of each symbol and 3 of the option type, and build
        /// arrays of those lengths. The constants here must give those same sizes for the copies
        /// and the marshalled layout to agree.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCBOTConstants.INFOFEED_CBOT_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCBOTConstants.INFOFEED_CBOT_EXCHANGE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        public Int32 SettleDateLast;
        public Int32 ExpiryDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCBOTConstants.INFOFEED_CBOT_OPTION_TYPE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// This is an integer strike. Where StrikePriceMultiplier is nonzero, the lookup code
        /// divides it by 10^multiplier, so 12500 with multiplier 2 reads as 125.
        /// </summary>
        public Int32 StrikePrice;
        public Int32 CurrencyCode;
        public Int32 SettlementPrice;
        /// <summary>
        /// The loader widens its minimum and maximum update times from this field.
        /// </summary>
        public Int32 LastUpdateTime;
        public Int16 StrikePriceMultiplier;
        public Int16 SessionIndicator;
        /// <summary>
        /// When this flag is 0, the loader skips the record and never indexes it.
        /// </summary>
        public Int16 RealtimeProcessFlag;
        public Int32 FirstDeliveryDate;
        /// <summary>
        /// With 21-, 21- and 3-byte text fields, the detail ends here at 4 + 21 + 21 + 8 + 3 + 16 +
        /// 6 + 8 = 87 bytes.
        /// </summary>
        public Int32 LastDeliveryDate;
    }

    /// <summary>
    /// Scrip master message of CBOT: header and one contract detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCBOTScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// The record carries no record number of its own. Its place in the file, counted from 1,
        /// serves as that number.
        /// </summary>
        public tagInfoFeedCBOTScripDetail ScripDetail;
    }
}
