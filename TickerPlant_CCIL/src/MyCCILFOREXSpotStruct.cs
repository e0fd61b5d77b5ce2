/*
 * Defines the packed binary layouts of the FOREX spot feed records: the control broadcast request,
 * scrip details in single and multi form, and the touchline with its OHLC block. Each struct is
 * sequential with Pack = 1, and the symbol fields are 11-byte inline arrays copied as raw bytes
 * with no text decoding.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_CCIL
{

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILFOREXSpotCntrlBCastReqMsg
    {
        /// <summary>
        /// After the header the request is 2 + 4 + 50 × 15 = 756 bytes, with all 50 profile slots
        /// present in the layout.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public tagInfoFeedCCILFOREXSpotProfileReq[] CCILFOREXSpotProfileReq;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILFOREXSpotMultiScripInfo
    {

        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public tagInfoFeedCCILFOREXSpotScripDetail[] ScripDetail;
    }

    /// <summary>
    /// Prices in this block are 4-byte ints, 16 bytes in all, while PriceMultiplier in the
    /// touchline is a double.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILFOREXSpotOHLC
    {
        public int OpenPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosePrice;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILFOREXSpotProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] CompositeSymbol;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILFOREXSpotScripDetail
    {
        /// <summary>
        /// 64 bytes per record: a 4-byte int, four 11-byte symbols, an 8-byte double and two ints,
        /// so the multi-scrip message carries 4 + 10 × 64 = 644 bytes after its header.
        /// </summary>
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] Source;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] TradeType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] CompositeSymbol;
        public double PriceMultiplier;
        public int ConversionMultiplier;
        public int LastUpdateTime;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILFOREXSpotScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedCCILFOREXSpotScripDetail ScripDetail;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILFOREXSpotTouchline
    {

        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] Source;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] TradeType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] CompositeSymbol;
        /// <summary>
        /// TradeSeqNumber is an 8-byte double here, whereas the CBLO and CROMS touchlines use a
        /// 4-byte int; the whole message totals 104 bytes after the header.
        /// </summary>
        public double TradeSeqNumber;
        public tagInfoFeedCCILFOREXSpotOHLC InfoFeedCCILFOREXSpotOHLC;
        public int LastTradePrice;
        public int PreviousClosePrice;
        public int LastTradeDate;
        public int SettlementDate;
        public double PriceMultiplier;
        public int ConversionMultiplier;
        public int LastTradedTime;
    }

}
