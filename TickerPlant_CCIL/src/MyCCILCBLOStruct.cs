/*
 * Defines the fixed binary layouts of the CBLO feed messages so they can be marshaled to and from
 * raw byte buffers. Every struct here uses sequential layout with Pack = 1, so fields sit back to
 * back in declaration order with no padding, and each ByValArray is an inline array of exactly its
 * SizeConst length. The message structs begin with the shared tagInfoFeedMsgHeader and embed the
 * smaller record structs (profile requests, scrip details, best-five levels, yield OHLC) by value,
 * so resizing any nested struct shifts every later offset in each message that contains it.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_CCIL
{

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOCntrlBCastReqMsg
    {
        /// <summary>
        /// After the header the message is 2 + 4 + 50 × 21 = 1056 bytes; the array takes all 50
        /// slots of 21 bytes in the layout whatever NoOfRecords holds.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public tagInfoFeedCCILCBLOProfileReq[] CCILCBLOProfileReq;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOEOD
    {

        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// MarketType is a single byte here but a 5-byte array in the scrip detail and touchline
        /// records; the body after the header is 1 + 1 + 5 + 4 + 4 = 15 bytes.
        /// </summary>
        public byte MarketType;
        public byte ProductType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SessionType;

        public int FileGeneratedDateAndTime;
    }

    /// <summary>
    /// One level of the lend/borrow book, in the order of CTickerPlantCCILCBLOBestFive: count,
    /// yield rate and order quantity for the lend side, then the same for the borrow side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOBestFive
    {
        /// <summary>
        /// Each level is 4 + 8 + 8 + 4 + 8 + 8 = 40 bytes, and with Pack = 1 the doubles follow the
        /// ints at unaligned offsets.
        /// </summary>
        public int BestLendCount;
        public double BestLendYieldRate;
        public double BestLendOrderQuantity;
        public int BestBorrowCount;
        public double BestBorrowYieldRate;
        public double BestBorrowOrderQuantity;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOMarketByYield
    {
        /// <summary>
        /// The five levels follow the 5-byte indicator directly, giving 5 + 5 × 40 = 205 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] LendBorrowIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedCCILCBLOBestFive[] InfoFeedCCILCBLOBestFive;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOMultiScripInfo
    {

        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// After the header this is 4 + 10 × 60 = 604 bytes; all 10 detail slots are present in the
        /// layout.
        /// </summary>
        public int NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public tagInfoFeedCCILCBLOScripDetail[] ScripDetail;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] CBLOID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SettlementIndicator;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOScripDetail
    {
        /// <summary>
        /// Size traced field by field: 4 + 12 + 5 + 5 + 5 + 8 + 4 + 4 + 5 + 4 + 4 = 60 bytes, which
        /// is the stride of the array in the multi-scrip message.
        /// </summary>
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] CBLOID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SettlementIndicator;
        public double PriceMultiplier;
        public int SettlementDate;
        public int MaturityDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Status;
        public int LastUpdateTime;
        public int CreationTime;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOScripInfo
    {

        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedCCILCBLOScripDetail ScripDetail;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOScripMasterDownloadReq
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int LastUpdateTime;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOTouchline
    {

        /// <summary>
        /// After the header this message is 372 bytes: 39 of identifiers and multiplier, 205 of
        /// market-by-yield, 24 of lend/borrow totals, 32 of OHLC, then 72 of trade fields.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] CBLOID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SettlementIndicator;
        public double PriceMultiplier;
        public tagInfoFeedCCILCBLOMarketByYield InfoFeedCCILCBLOMarketByYield;
        public double TotalLendQuantity;
        public int TotalLendCount;
        public double TotalBorrowQuantity;
        public int TotalBorrowCount;
        public tagInfoFeedCCILCBLOTradeYieldOHLC InfoFeedCCILCBLOTradeYieldOHLC;
        public double PreviousCloseYieldRate;
        public double LastTradeQuantity;
        public double LastTradeYieldRate;
        public double TotalTradeQuantity;
        /// <summary>
        /// TotalTradedCount is an 8-byte double, unlike the int counts above, so changing its type
        /// would move every field after it.
        /// </summary>
        public double TotalTradedCount;
        public double TotalTradedValue;
        public double WeightAverageTradeYieldRate;
        public int LastTradedTimeStamp;
        public double LastTradedValue;
        public int TradeSeqNumber;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILCBLOTradeYieldOHLC
    {
        public double OpenTradeYieldRate;
        public double HighTradeYieldRate;
        public double LowTradeYieldRate;
        public double CloseTradeYieldRate;
    }


}
