/*
 * Defines the packed binary layouts of the CROMS feed records: scrip details and scrip info, two
 * forms of touchline with their market-by-price books and trade OHLC, and a NOMD touchline with a
 * single-level book. Every struct uses sequential layout with Pack = 1, so each field starts right
 * where the previous one ends and each ByValArray occupies exactly its SizeConst count. The
 * touchline messages start with the shared tagInfoFeedMsgHeader and nest the price book and OHLC
 * structs by value, so the size of each nested struct sets the offsets of every field after it.
 * The Old variants keep the same fields in the same order but give TenorIdentifier 5 bytes instead
 * of 31.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_CCIL
{

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSBuyBestFive
    {
        /// <summary>
        /// 28 bytes per level: a 4-byte count and three doubles; tagInfoFeedCCILCROMSSellBestFive
        /// has the same shape, so buy and sell levels are the same size.
        /// </summary>
        public int BuyCount;
        public double BuyRepoRate;
        public double BuyPrice;
        public double BuyQuantity;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSMarketByPrice
    {
        /// <summary>
        /// Totals 5 + 5 × 28 + 5 × 28 + 4 = 289 bytes: all five buy levels come before all five
        /// sell levels, not interleaved, and PriceSerialNumber comes last.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BuySellIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedCCILCROMSBuyBestFive[] InfoFeedCCILCROMSBuyBestFive;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedCCILCROMSSellBestFive[] InfoFeedCCILCROMSSellBestFive;
        public int PriceSerialNumber;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSNOMDMarketByPrice
    {
        /// <summary>
        /// Holds one buy level and one sell level instead of arrays of five, giving 5 + 28 + 28 + 4
        /// = 65 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BuySellIndicator;
        public tagInfoFeedCCILCROMSBuyBestFive InfoFeedCCILCROMSBuyBestFive;
        public tagInfoFeedCCILCROMSSellBestFive InfoFeedCCILCROMSSellBestFive;
        public int PriceSerialNumber;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSNOMDTouchline
    {
        /// <summary>
        /// After the header this message is 279 bytes; it nests the 65-byte single-level book and,
        /// unlike tagInfoFeedCCILCROMSTouchline, has no total buy/sell quantity or count fields.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] InstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] REPOIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SettlementIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] MarketIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] InstrumentIndicator;
        /// <summary>
        /// 31 bytes here while the NOMD Old layout gives it 5, so every field from MaturityDate
        /// onward sits 26 bytes later in this struct than in that one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] TenorIdentifier;
        public int MaturityDate;
        public int SettlementDate;
        public double PriceMultiplier;
        public tagInfoFeedCCILCROMSNOMDMarketByPrice InfoFeedCCILCROMSNOMDMarketByPrice;
        public tagInfoFeedCCILCROMSTradeOHLC InfoFeedCCILCROMSTradeOHLC;
        public double LastTradePrice;
        public double LastTradeYieldRate;
        public double LastTradeQuantity;
        public double TotalTradeQuantity;
        public double WeightedAverageTradeRate;
        public double WeightedAverageTradePrice;
        public int TotalTradedCount;
        public double TotalTradedValue;
        public int LastTradedTimeStamp;
        public int TradeSeqNumber;
        public double PreviousClosePrice;
        public double PreviousCloseYieldRate;
        public byte SymbolType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSNOMDTouchlineOld
    {
        /// <summary>
        /// Same fields and order as tagInfoFeedCCILCROMSNOMDTouchline, but 253 bytes after the
        /// header because TenorIdentifier below is 5 bytes rather than 31.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] InstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] REPOIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SettlementIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] MarketIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] InstrumentIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] TenorIdentifier;
        public int MaturityDate;
        public int SettlementDate;
        public double PriceMultiplier;
        public tagInfoFeedCCILCROMSNOMDMarketByPrice InfoFeedCCILCROMSNOMDMarketByPrice;
        public tagInfoFeedCCILCROMSTradeOHLC InfoFeedCCILCROMSTradeOHLC;
        public double LastTradePrice;
        public double LastTradeYieldRate;
        public double LastTradeQuantity;
        public double TotalTradeQuantity;
        public double WeightedAverageTradeRate;
        public double WeightedAverageTradePrice;
        public int TotalTradedCount;
        public double TotalTradedValue;
        public int LastTradedTimeStamp;
        public int TradeSeqNumber;
        public double PreviousClosePrice;
        public double PreviousCloseYieldRate;
        public byte SymbolType;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSScripDetail
    {
        /// <summary>
        /// The field order differs from the touchline records: TenorIdentifier comes before
        /// BookIndicator, and SettlementDate comes before the multiplier and MaturityDate, so
        /// offsets cannot be carried over between the two layouts; the record totals 216 bytes.
        /// </summary>
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] InstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] REPOIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SettlementIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] TenorIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] MarketIndicator;
        /// <summary>
        /// 101 raw bytes; like the other byte arrays it is copied without text decoding, so turning
        /// it into a string is left to the code that reads it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101)]
        public byte[] InstrumentDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] InstrumentIndicator;
        public int SettlementDate;
        public double PriceMultilpier;
        public int MaturityDate;
        public double PreviousClosePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] InstrumentStatus;
        public int LastUpdateTime;
        public byte SymbolType;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSScripInfo
    {
        /// <summary>
        /// The 216-byte detail record follows the header directly with no padding between them.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedCCILCROMSScripDetail ScripDetail;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSSellBestFive
    {
        /// <summary>
        /// Mirrors tagInfoFeedCCILCROMSBuyBestFive field for field, 28 bytes per level.
        /// </summary>
        public int SellCount;
        public double SellRepoRate;
        public double SellPrice;
        public double SellQuantity;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSTouchline
    {
        /// <summary>
        /// After the header this message is 527 bytes: 97 bytes of identifiers, dates and
        /// multiplier, the 289-byte five-level book, 16 bytes of total quantities, 32 of OHLC and
        /// 93 of trade and count fields.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] InstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] REPOIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SettlementIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] MarketIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] InstrumentIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] TenorIdentifier;
        public int MaturityDate;
        public int SettlementDate;
        public double PriceMultiplier;
        public tagInfoFeedCCILCROMSMarketByPrice InfoFeedCCILCROMSMarketByPrice;
        /// <summary>
        /// The quantity totals sit between the book and the OHLC block, while TotalBuyCount and
        /// TotalSellCount come much later, after LastTradedTimeStamp.
        /// </summary>
        public double TotalBuyQuantity;
        public double TotalSellQuantity;
        public tagInfoFeedCCILCROMSTradeOHLC InfoFeedCCILCROMSTradeOHLC;
        public double LastTradePrice;
        public double LastTradeYieldRate;
        public double LastTradeQuantity;
        public double TotalTradeQuantity;
        public double WeightAverageTradeRate;
        public double WeighttedAverageTradePrice;
        public int TotalTradedCount;
        public double TotalTradedValue;
        public int LastTradedTimeStamp;
        public int TotalBuyCount;
        public int TotalSellCount;
        public int TradeSeqNumber;
        public double PreviousClosePrice;
        public double PreviousCloseYieldRate;
        public byte SymbolType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSTouchlineOld
    {
        /// <summary>
        /// Matches tagInfoFeedCCILCROMSTouchline except that TenorIdentifier is 5 bytes, so it is
        /// 501 bytes after the header and every later field sits 26 bytes earlier.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] InstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] REPOIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SettlementIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] MarketIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] InstrumentIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] TenorIdentifier;
        public int MaturityDate;
        public int SettlementDate;
        public double PriceMultiplier;
        public tagInfoFeedCCILCROMSMarketByPrice InfoFeedCCILCROMSMarketByPrice;
        public double TotalBuyQuantity;
        public double TotalSellQuantity;
        public tagInfoFeedCCILCROMSTradeOHLC InfoFeedCCILCROMSTradeOHLC;
        public double LastTradePrice;
        public double LastTradeYieldRate;
        public double LastTradeQuantity;
        public double TotalTradeQuantity;
        public double WeightAverageTradeRate;
        public double WeighttedAverageTradePrice;
        public int TotalTradedCount;
        public double TotalTradedValue;
        public int LastTradedTimeStamp;
        public int TotalBuyCount;
        public int TotalSellCount;
        public int TradeSeqNumber;
        public double PreviousClosePrice;
        public double PreviousCloseYieldRate;
        public byte SymbolType;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCROMSTradeOHLC
    {
        /// <summary>
        /// Four doubles, 32 bytes, embedded by value in all four CROMS touchline layouts.
        /// </summary>
        public double OpenTradePrice;
        public double HighTradePrice;
        public double LowTradePrice;
        public double CloseTradePrice;
    }


}
