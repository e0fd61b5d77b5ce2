using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CME
{
    /// <summary>
    /// Today's open, high, low and close rates inside the CME touchline message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCMEOHLC
    {
        public Int32 OpenRate;
        public Int32 HighRate;
        public Int32 LowRate;
        public Int32 CloseRate;
    }

    /// <summary>
    /// Previous-day, week, month, 52 week and lifetime statistics of one CME contract, as they
    /// come off the wire: header first, then the fields, packed with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCMEAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.INFOFEED_CME_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.TERMINAL_CME_EXCHANGE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.INFOFEED_CME_OPTION_TYPE_LEN + 1, ArraySubType = UnmanagedType.U1)]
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
    /// Contract detail of one CME scrip; the body of one scrip master record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCMEScripDetail
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.INFOFEED_CME_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.TERMINAL_CME_EXCHANGE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        public Int32 SettleDateLast;
        public Int32 ExpiryDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.INFOFEED_CME_OPTION_TYPE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 StrikePrice;
        public Int32 CurrencyCode;
        public Int32 SettlementPrice;
        public Int32 LastUpdateTime;
        public Int16 StrikePriceMultiplier;
        public Int16 SessionIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.INFOFEED_CME_DESCRIPTION_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Description;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.INFOFEED_CME_SHORT_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ShortSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.INFOFEED_CME_UNIQUE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.TERMINAL_CME_EXCHANGE_DESCRIPTION_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.TERMINAL_CME_DISPLAY_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] DisplaySymbol;
        public Int16 RealTimeProcessFlag;
        public Int32 FirstDeliveryDate;
        public Int32 LastDeliveryDate;
    }

    /// <summary>
    /// Scrip master message of CME: header and one contract detail; the scrip master files
    /// (CMECURFAOScripMaster.dat ...) are a run of these records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCMEScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedCMEScripDetail ScripDetail;
    }

    /// <summary>
    /// One contract of a broadcast request: its code and exchange symbol.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCMEProfileReq
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMEConstants.TERMINAL_CME_EXCHANGE_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
    }

    /// <summary>
    /// Request to the feed to start or stop the broadcast of up to 50 contracts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCMECntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public tagInfoFeedCMEProfileReq[] CMEProfileReq;
    }
}
