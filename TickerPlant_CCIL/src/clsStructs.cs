/*
 * Declares fixed binary layouts for the CCIL feed messages, so the interop marshaller can convert
 * them between raw byte buffers and managed values. Each field's declaration order sets its byte
 * offset. Each message record opens with the shared tagInfoFeedMsgHeader and nests smaller
 * records: best-rate or best-price levels and OHLC blocks sit inside market-depth blocks, which
 * sit inside touchlines. Text-like fields are fixed-length byte arrays and repeated groups are
 * fixed-length struct arrays, so every message has one constant size. All records except the first
 * two use Pack = 1, so no alignment padding sits between their fields.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// There is no StructLayout attribute, so the C# struct default applies: sequential order with
    /// default packing. Unlike the Pack = 1 control requests below, the marshaller aligns
    /// NoOfRecords to a four-byte boundary. Padding can therefore follow the two-byte MessageTag,
    /// depending on where the header ends, and adding Pack = 1 here can change the marshaled size.
    /// </summary>
    public struct tagInfoFeedCCILRBICROMSCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        /// <summary>
        /// Always marshals exactly 50 entries inline, whatever NoOfRecords holds. When reading back
        /// from unmanaged memory, the marshaller allocates a 50-element array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCCILRBICROMSProfileReq[] CCILRBICROMSProfileReq;
    }

    /// <summary>
    /// This record also uses default packing. Its int comes first and the four byte arrays total 36
    /// bytes, so it is 40 bytes with no padding either way, and the 50-entry array in the request
    /// above occupies 2000 bytes.
    /// </summary>
    public struct tagInfoFeedCCILRBICROMSProfileReq
    {
        public int FTCode;
        /// <summary>
        /// These are raw bytes, not strings. Text must be encoded and fitted to exactly 21 bytes
        /// before marshaling, and reading back yields the bytes unchanged, including any trailing
        /// fill.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] REPOIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIndicator;
    }


    /// <summary>
    /// Ten bytes follow the header: two single-byte fields, the four-byte SessionType array and the
    /// four-byte int. The call-money EOD record and both NDSOM BOD and EOD records use this same
    /// field layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYBOD
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public byte MarketType;
        public byte ProductType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] SessionType;
        public int FileGeneratedDateAndTime;
    }

    /// <summary>
    /// Four doubles with no padding make 32 bytes per level. The five-level array in the
    /// market-by-rate block therefore takes 160 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYBestFive
    {
        public double BestLendQuantity;
        public double BestLendRate;
        public double BestBorrowQuantity;
        public double BestBorrowRate;
    }

    /// <summary>
    /// Same shape as the request above, but with Pack = 1, so NoOfRecords sits directly after the
    /// two-byte MessageTag. Each of the 50 profile entries is 35 bytes (4 + 21 + 5 + 5), giving a
    /// fixed 1750-byte array after the six bytes of tag and count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCCILRBINDSCALLMONEYProfileReq[] CCILRBINDSCALLMONEYProfileReq;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYEOD
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public byte MarketType;
        public byte ProductType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] SessionType;
        public int FileGeneratedDateAndTime;
    }

    /// <summary>
    /// Sized 5 + 5 × 32 + 4 = 169 bytes. All five best-rate levels are always present on the wire,
    /// and the marshaller allocates a five-element array when reading.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYMarketByRate
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] BorrowLendIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCCILRBINDSCALLMONEYBestFive[] InfoFeedCCILRBINDSCALLMONEYBestFive;
        public int RateSerialNumber;
    }

    /// <summary>
    /// NumberOfRecords is a plain int. The ScripDetail block is always ten 59-byte entries (590
    /// bytes) regardless of its value, so slots beyond the count are still read and written.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYMultiScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCCILRBINDSCALLMONEYScripDetail[] ScripDetail;
    }

    /// <summary>
    /// Differs from the full market-by-rate block by holding one best level inline instead of an
    /// array of five, giving 5 + 32 + 4 = 41 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYNOMDMarketByRate
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] BorrowLendIndicator;
        public tagInfoFeedCCILRBINDSCALLMONEYBestFive InfoFeedCCILRBINDSCALLMONEYBestFive;
        public int RateSerialNumber;
    }

    /// <summary>
    /// A compact touchline taking 182 bytes after the header. Unlike the full touchline below, it
    /// has no total lend or borrow quantities and no trade count, and it embeds the single-level
    /// 41-byte market-by-rate block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYNOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int ContractSeqNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIdentity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementIndicator;
        public double PriceMultiplier;
        public int SettlementDate;
        public int MaturityDate;
        /// <summary>
        /// Nested by value, so its 41 bytes lie inline between MaturityDate and LastTradedRate
        /// rather than behind a reference.
        /// </summary>
        public tagInfoFeedCCILRBINDSCALLMONEYNOMDMarketByRate InfoFeedCCILRBINDSCALLMONEYNOMDMarketByRate;
        public double LastTradedRate;
        public double LastTradedQuantity;
        public double TotalTradeQuantity;
        public double WeightAverageTradeRate;
        public tagInfoFeedCCILRBINDSCALLMONEYTradeOHLC InfoFeedCCILRBINDSCALLMONEYTradeOHLC;
        public int LastTradeTimeStamp;
        public double PreviousCloseRate;
        public int DealSeqNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] DealIndicator;
    }

    /// <summary>
    /// 35 bytes per entry. The CROMS profile above carries an extra 5-byte field and orders them
    /// differently, so the two profile records differ in size and offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIdentity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementIndicator;
    }

    /// <summary>
    /// 4 + 21 + 5 + 5 + 8 + 4 × 4 = 59 bytes per scrip. Both the single-scrip record and the
    /// ten-slot multi-scrip record use it, so a change here alters both message sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYScripDetail
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIdentity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementIndicator;
        public double PriceMultiplier;
        public int SettlementDate;
        public int MaturityDate;
        public int LastUpdateTime;
        public int CreationTime;
    }

    /// <summary>
    /// The header followed by exactly one 59-byte scrip detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedCCILRBINDSCALLMONEYScripDetail ScripDetail;
    }

    /// <summary>
    /// Only the four-byte LastUpdateTime follows the header. The NDSOM download request uses the
    /// identical layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYScripMasterDownloadReq
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int LastUpdateTime;
    }

    /// <summary>
    /// After the header this touchline is 334 bytes. It holds identity and indicators (39), the
    /// multiplier and two dates (16), the 169-byte market-by-rate block, seven doubles of totals
    /// and trade figures (56), the 32-byte OHLC block, and finally the timestamp, close rate,
    /// sequence number and 6-byte DealIndicator (22).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int ContractSeqNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIdentity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementIndicator;
        public double PriceMultiplier;
        public int SettlementDate;
        public int MaturityDate;
        public tagInfoFeedCCILRBINDSCALLMONEYMarketByRate InfoFeedCCILRBINDSCALLMONEYMarketByRate;
        public double TotalLendQuantity;
        public double TotalBorrowQuantity;
        public double LastTradedRate;
        public double LastTradedQuantity;
        public double TotalTradeQuantity;
        /// <summary>
        /// Declared as an eight-byte double here, while the NDSOM touchline's TotalTradedCount is a
        /// four-byte int. Changing either type shifts every later field in that record.
        /// </summary>
        public double TotalTradeCount;
        public double WeightAverageTradeRate;
        public tagInfoFeedCCILRBINDSCALLMONEYTradeOHLC InfoFeedCCILRBINDSCALLMONEYTradeOHLC;
        public int LastTradeTimeStamp;
        public double PreviousCloseRate;
        public int DealSeqNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] DealIndicator;
    }

    /// <summary>
    /// Four doubles, 32 bytes, embedded by value in both call-money touchline variants.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSCALLMONEYTradeOHLC
    {
        public double OpenTradeRate;
        public double HighTradeRate;
        public double LowTradeRate;
        public double CloseTradeRate;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMBOD
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public byte MarketType;
        public byte ProductType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] SessionType;
        public int FileGeneratedDateAndTime;
    }

    /// <summary>
    /// An int count followed by three doubles makes 28 bytes per level. The sell-side level record
    /// further down has the same layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMBuyBestFive
    {
        public int BuyCount;
        public double BuyPrice;
        public double BuyYieldRate;
        public double BuyQuantity;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCCILRBINDSOMProfileReq[] CCILRBINDSOMProfileReq;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMEOD
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public byte MarketType;
        public byte ProductType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] SessionType;
        public int FileGeneratedDateAndTime;
    }

    /// <summary>
    /// 5 + 5 × 28 + 5 × 28 + 5 + 4 = 294 bytes. Five buy levels come first, then five sell levels,
    /// and each is a fixed array that the marshaller always fills to five entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMMarketByPrice
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] BuySellIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCCILRBINDSOMBuyBestFive[] InfoFeedCCILRBINDOMBuyBestFive;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCCILRBINDSOMSellBestFive[] InfoFeedCCILRBINDOMSellBestFive;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] MBPType;
        public int PriceSeqNumber;
    }

    /// <summary>
    /// Ten 386-byte NDSOM scrip entries (3860 bytes) always follow NumberOfRecords, whatever count
    /// it carries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMMultiScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCCILRBINDSOMScripDetail[] ScripDetail;
    }

    /// <summary>
    /// Holds a single buy level and a single sell level inline instead of five-level arrays, for 5
    /// + 28 + 28 + 5 + 4 = 70 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMNOMDMarketByPrice
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] BuySellIndicator;
        public tagInfoFeedCCILRBINDSOMBuyBestFive InfoFeedCCILRBINDOMBuyBestFive;
        public tagInfoFeedCCILRBINDSOMSellBestFive InfoFeedCCILRBINDOMSellBestFive;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] MBPType;
        public int PriceSeqNumber;
    }

    /// <summary>
    /// A compact touchline that omits several fields of the full NDSOM touchline: the total buy and
    /// sell quantities, the trade count and value, and the buy and sell counts. It embeds the
    /// 70-byte single-level market-by-price block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMNOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        /// <summary>
        /// A 101-byte field stored inline at a fixed offset, like every ByValArray here, so
        /// altering its SizeConst moves all later fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentShortDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementIndicator;
        public double PriceMultiplier;
        public tagInfoFeedCCILRBINDSOMNOMDMarketByPrice InfoFeedCCILRBINDOMNOMDMarketByPrice;
        public tagInfoFeedCCILRBINDSOMTradeOHLC InfoFeedCCILRBINDSOMTradeOHLC;
        public double LastTradePrice;
        public double LastTradeYieldRate;
        public double LastTradeQuantity;
        public double TotalTradeQuantity;
        public double WeighttedAverageTradePrice;
        public double WeightAverageTradeYieldRate;
        public int LastTradedTimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] MarketWatchType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIssueFlag;
        public int TradeSeqNumber;
        public double PreviousClosePrice;
        public double PreviousCloseYieldRate;
        /// <summary>
        /// A trailing single byte. With Pack = 1 no padding follows it, so the struct's size ends
        /// exactly here.
        /// </summary>
        public byte SymbolType;
    }

    /// <summary>
    /// 4 + 101 + 5 + 5 + 21 + 5 + 5 + 1 = 147 bytes per entry, so the 50-entry array in the NDSOM
    /// control request is 7350 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMProfileReq
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentShortDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] BookIndicator;
        public byte SymbolType;
    }

    /// <summary>
    /// Adds up to 386 bytes per entry, 303 of them from the three 101-byte arrays.
    /// SettlementIndicator comes near the end here, after the timestamps, while the touchlines
    /// place it before PriceMultiplier.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMScripDetail
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentShortDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] ISINSpecification;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] TypeOfMarket;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] BookIndicator;
        public double PriceMultiplier;
        public int MaturityDate;
        public int WISettlementDate;
        public double PreviousClosePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIssueFlag;
        public int LastUpdateTime;
        public int CreationTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementIndicator;
        public byte SymbolType;
    }

    /// <summary>
    /// The header followed by one 386-byte scrip detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedCCILRBINDSOMScripDetail ScripDetail;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMScripMasterDownloadReq
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int LastUpdateTime;
    }

    /// <summary>
    /// Mirrors the buy-level record: an int count then three doubles, 28 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMSellBestFive
    {
        public int SellCount;
        public double SellPrice;
        public double SellYieldRate;
        public double SellQuantity;
    }

    /// <summary>
    /// The fields follow the header in declaration order. First come the FTCode and the identity
    /// and indicator arrays (136 bytes), then the multiplier and the 294-byte market-by-price
    /// block. Two total quantities and the 32-byte OHLC block follow, then the trade figures,
    /// counts, four 5-byte flag arrays, closing rates and SymbolType.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentShortDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] SettlementIndicator;
        public double PriceMultiplier;
        public tagInfoFeedCCILRBINDSOMMarketByPrice InfoFeedCCILRBINDOMMarketByPrice;
        public double TotalBuyQuantity;
        public double TotalSellQuantity;
        public tagInfoFeedCCILRBINDSOMTradeOHLC InfoFeedCCILRBINDSOMTradeOHLC;
        public double LastTradePrice;
        public double LastTradeYieldRate;
        public double LastTradeQuantity;
        public double TotalTradeQuantity;
        /// <summary>
        /// A four-byte int here, unlike the double-typed count in the call-money touchline. The
        /// marshaller copies bytes according to each declared type, with no conversion between
        /// them.
        /// </summary>
        public int TotalTradedCount;
        public double TotalTradedValue;
        public double WeighttedAverageTradePrice;
        public double WeightAverageTradeYieldRate;
        public int LastTradedTimeStamp;
        public int TotalBuyCount;
        public int TotalSellCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] BookIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] MarketWatchType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentIssueFlag;
        public int TradeSeqNumber;
        public double PreviousClosePrice;
        public double PreviousCloseYieldRate;
        public byte SymbolType;
    }

    /// <summary>
    /// Four doubles, 32 bytes, shared by both NDSOM touchline variants.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCCILRBINDSOMTradeOHLC
    {
        public double OpenTradePrice;
        public double HighTradePrice;
        public double LowTradePrice;
        public double CloseTradePrice;
    }

}
