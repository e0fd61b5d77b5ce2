/*
 * Holds the SMX FAO records in two forms. Packed structs mirror the wire layout of the touchline
 * and of the additional information. Classes hold the same data in memory, with fixed-size byte
 * arrays and nested objects that are created once, when the class is constructed. The touchline
 * class and the scrip-info class each have a CopyFrom that writes every value into the receiver's
 * existing header, objects and arrays, so the receiver keeps its own references and keeps none of
 * the source's. CSMXFAOScrip is one entry of the scrip store: a record is copied in through
 * UpdateSMXFAOScrip and copied back out into the caller's instance through GetSMXFAOScrip.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_SMX
{
    /// <summary>
    /// Open, high, low and close of one SMX contract as the touchline carries them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSMXOHLC
    {
        /// <summary>
        /// With Pack = 1 these four ints take 16 bytes in this order, and both touchline structs
        /// embed the struct inline at its position.
        /// </summary>
        public int OpenPrice;
        public int HighPrice;
        public int LowPrice;
        public int ClosePrice;
    }

    /// <summary>
    /// An SMX FAO touchline as it comes off the wire: the layout of the BSE-family feed records, as the BFX and
    /// GBOT touchlines (tagInfoFeedBFXFAOTouchline), which 046's CNetworkToHostConversion reads field by field.
    /// TotalBidQty, TotalAskQty, Value and QL are 8 bytes wide.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSMXFAOTouchline
    {
        /// <summary>
        /// The header comes first, so every field below starts at an offset counted from the end of
        /// the header, with no padding between fields.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        /// <summary>
        /// The symbol is 11 bytes inline here, while the additional-info struct carries a 16-byte
        /// symbol.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        public short PriceMultiplier;
        /// <summary>
        /// Six best buy/sell entries of 16 bytes each are marshalled inline, 96 bytes in all; the
        /// in-memory touchline has five depth slots.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedSMXBestBuySell[] InfoFeedSMXBestBuySell;
        public long TotalBidQty;
        public long TotalAskQty;
        public int NumberOfTrades;
        public int LTP;
        public int LTQ;
        /// <summary>
        /// LTT, PQU, UnderlyingContract, InstrumentName and Series have the same lengths as the
        /// in-memory touchline arrays: 21, 21, 21, 7 and 3 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public int ATP;
        public int TTQ;
        public int OI;
        public tagInfoFeedSMXOHLC InfoFeedSMXOHLC;
        public long Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] PQU;
        public long QL;
        public int PCP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingContract;
        public int UnderlyingExpiryDate;
        public int IsSpreadToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;
    }

    /// <summary>
    /// SMX FAO additional information (previous session, week, month, 52-week and lifetime
    /// figures) as it comes off the wire.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSMXFAOAdditionalInfo
    {
        /// <summary>
        /// Shares the header and the five contract fields with the touchline, but here OptionType
        /// comes before a 16-byte Symbol, so its offsets differ from the touchline's.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Symbol;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int LifeTimeHighPrice;
        public int LifeTimeLowPrice;
        public int PrevOpenInterest;
        public int PrevTotalTradedQty;
        /// <summary>
        /// The two trade values are 8-byte doubles and the prices and quantities are 4-byte ints;
        /// Pack = 1 adds no alignment padding before the doubles.
        /// </summary>
        public double PrevTotalTradeValue;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PrevOpenPrice;
        public int MonthHighPrice;
        public int MonthLowPrice;
        public int WeekHighPrice;
        public int WeekLowPrice;
        public int WeekClosePrice;
        public int WeekTotalTradedQty;
        public double WeekTotalTradeValue;
        public int PrevATP;
        public int PrevWAP;
        public int PrevLTP;
    }

    /// <summary>
    /// In-memory SMX FAO additional information, filed by CSMXFAOAdditionalInfo.
    /// </summary>
    public class CTickerPlantSMXFAOAdditionalInfo
    {
        /// <summary>
        /// The header is created with the object, so callers can write to its fields straight away.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        /// <summary>
        /// The arrays are sized as the wire struct's OptionType and Symbol, 3 and 16 bytes, so a
        /// full-length copy from the wire fits exactly.
        /// </summary>
        public byte[] m_btOptionType = new byte[3];
        public byte[] m_btSymbol = new byte[16];
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nPrevOpenInterest;
        public int m_nPrevTotalTradedQty;
        /// <summary>
        /// Holds a double, as the wire field does, despite its m_n prefix; the same holds for
        /// m_nWeekTotalTradeValue.
        /// </summary>
        public double m_nPrevTotalTradeValue;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevOpenPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nWeekClosePrice;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevLTP;
    }

    /// <summary>
    /// Open, high, low and close of an SMX FAO touchline.
    /// </summary>
    public class CTickerPlantSMXOHLC
    {
        /// <summary>
        /// The in-memory form of tagInfoFeedSMXOHLC, with the same four prices as ints.
        /// </summary>
        public int m_nOpenPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosePrice;
    }

    /// <summary>
    /// One of the five best buy/sell levels of an SMX FAO touchline.
    /// </summary>
    public class CTickerPlantSMXBestBuySell
    {
        /// <summary>
        /// Each level holds a quantity and a price for each side, as in tagInfoFeedSMXBestBuySell.
        /// </summary>
        public int m_nBuyQty;
        public int m_nBuyPrice;
        public int m_nSellQty;
        public int m_nSellPrice;
    }

    /// <summary>
    /// In-memory SMX FAO touchline: the fields its store keys it by, and the quote, five-level
    /// depth and descriptive fields that the UI's watch, depth and common stores copy from it (the
    /// fields of the wire touchline, laid out as the DGCX touchline's).
    /// </summary>
    public class CTickerPlantSMXFAOTouchline : CGeneralMessage
    {
        /// <summary>
        /// Created with the object, so the three overrides below can read segment, instrument type
        /// and message code without a null check.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

        // Handed to the UI windows' ProcessMessage as the other exchanges' touchlines are: the codes of its header.
        public override int GetSegmentId() { return m_objTickerPlantMsgHeader.m_nSegmentId; }
        public override int GetInstrumentType() { return m_objTickerPlantMsgHeader.m_nInstrumentType; }
        public override int GetMsgCode() { return m_objTickerPlantMsgHeader.m_nMsgCode; }
        /// <summary>
        /// These five fields match the parameters that CSMXDataInfo passes to get or delete a
        /// touchline record.
        /// </summary>
        public int m_nFTCode;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType = new byte[3];

        /// <summary>
        /// Both m_nInstrumentIdentifier and m_nInstrumentId are kept; CopyFrom copies each one
        /// separately.
        /// </summary>
        public int m_nInstrumentIdentifier;
        public int m_nInstrumentId;
        public int m_nContractType;
        /// <summary>
        /// Both m_nPriceMultiplier and m_nTPPrecision are shorts; the scrip detail's m_nTPPrecision
        /// is also a short.
        /// </summary>
        public short m_nPriceMultiplier;
        public short m_nTPPrecision;
        /// <summary>
        /// These two longs and m_nValue and m_nQL are 8 bytes wide, as the wire fields are.
        /// </summary>
        public long m_nTotalBidQty;
        public long m_nTotalAskQty;
        public int m_nNumberOfTrades;
        public int m_nLTP;
        public int m_nLTQ;
        public int m_nATP;
        public int m_nTTQ;
        public int m_nOI;
        /// <summary>
        /// m_nPreviousOI, m_nMarketLot and the 52-week and previous-session fields below have no
        /// field in tagInfoFeedSMXFAOTouchline.
        /// </summary>
        public int m_nPreviousOI;
        public long m_nValue;
        public long m_nQL;
        public int m_nPCP;
        public int m_nUnderlyingExpiryDate;
        public int m_nIsSpreadToken;
        public int m_nMarketLot;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nPrevOpen;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public int m_nPrevVolume;
        public CTickerPlantSMXOHLC m_objTickerPlantSMXOHLC = new CTickerPlantSMXOHLC();
        /// <summary>
        /// The helper is static because a field initialiser cannot call an instance method.
        /// </summary>
        public CTickerPlantSMXBestBuySell[] m_objTickerPlantSMXBestBuySell = NewBestBuySell();
        /// <summary>
        /// Description, display symbol, underlying group and contract month have the same lengths
        /// as the scrip detail's arrays: 101, 31, 26 and 11 bytes.
        /// </summary>
        public byte[] m_btDescription = new byte[101];
        public byte[] m_btDisplaySymbol = new byte[31];
        public byte[] m_btLTT = new byte[21];
        public byte[] m_btPQU = new byte[21];
        public byte[] m_btSeries = new byte[3];
        public byte[] m_btUnderlyingContract = new byte[21];
        public byte[] m_btUnderlyingGroup = new byte[26];
        public byte[] m_btContractMonth = new byte[11];
        public byte[] m_btInstrumentName = new byte[7];

        /// <summary>
        /// Returns exactly five levels, each one non-null, which is what the fixed five-step loop
        /// in CopyFrom relies on.
        /// </summary>
        private static CTickerPlantSMXBestBuySell[] NewBestBuySell()
        {
            CTickerPlantSMXBestBuySell[] l_objBestBuySell = new CTickerPlantSMXBestBuySell[5];
            for (int i = 0; i < 5; i++)
            {
                l_objBestBuySell[i] = new CTickerPlantSMXBestBuySell();
            }
            return l_objBestBuySell;
        }

        /// <summary>
        /// Copies every field into this instance's own header, objects and arrays.
        /// </summary>
        public void CopyFrom(CTickerPlantSMXFAOTouchline f_objTickerPlantSMXFAOTouchline)
        {
            // The header is copied by its own CopyFrom into this instance's header; the header
            // reference itself is not replaced.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantSMXFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantSMXFAOTouchline.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantSMXFAOTouchline.m_nIdentifierOfTheUnderlying;
            m_nExpiryDate = f_objTickerPlantSMXFAOTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantSMXFAOTouchline.m_nStrikePrice;
            // Buffer.BlockCopy needs at least 3 bytes in both the source and the target, otherwise
            // it throws ArgumentException; the initialisers give both exactly 3.
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);

            m_nInstrumentIdentifier = f_objTickerPlantSMXFAOTouchline.m_nInstrumentIdentifier;
            m_nInstrumentId = f_objTickerPlantSMXFAOTouchline.m_nInstrumentId;
            m_nContractType = f_objTickerPlantSMXFAOTouchline.m_nContractType;
            m_nPriceMultiplier = f_objTickerPlantSMXFAOTouchline.m_nPriceMultiplier;
            m_nTPPrecision = f_objTickerPlantSMXFAOTouchline.m_nTPPrecision;
            m_nTotalBidQty = f_objTickerPlantSMXFAOTouchline.m_nTotalBidQty;
            m_nTotalAskQty = f_objTickerPlantSMXFAOTouchline.m_nTotalAskQty;
            m_nNumberOfTrades = f_objTickerPlantSMXFAOTouchline.m_nNumberOfTrades;
            m_nLTP = f_objTickerPlantSMXFAOTouchline.m_nLTP;
            m_nLTQ = f_objTickerPlantSMXFAOTouchline.m_nLTQ;
            m_nATP = f_objTickerPlantSMXFAOTouchline.m_nATP;
            m_nTTQ = f_objTickerPlantSMXFAOTouchline.m_nTTQ;
            m_nOI = f_objTickerPlantSMXFAOTouchline.m_nOI;
            m_nPreviousOI = f_objTickerPlantSMXFAOTouchline.m_nPreviousOI;
            m_nValue = f_objTickerPlantSMXFAOTouchline.m_nValue;
            m_nQL = f_objTickerPlantSMXFAOTouchline.m_nQL;
            m_nPCP = f_objTickerPlantSMXFAOTouchline.m_nPCP;
            m_nUnderlyingExpiryDate = f_objTickerPlantSMXFAOTouchline.m_nUnderlyingExpiryDate;
            m_nIsSpreadToken = f_objTickerPlantSMXFAOTouchline.m_nIsSpreadToken;
            m_nMarketLot = f_objTickerPlantSMXFAOTouchline.m_nMarketLot;
            m_nWeek52HighPrice = f_objTickerPlantSMXFAOTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantSMXFAOTouchline.m_nWeek52LowPrice;
            m_nPrevOpen = f_objTickerPlantSMXFAOTouchline.m_nPrevOpen;
            m_nPrevHigh = f_objTickerPlantSMXFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantSMXFAOTouchline.m_nPrevLow;
            m_nPrevVolume = f_objTickerPlantSMXFAOTouchline.m_nPrevVolume;
            // The OHLC prices are written into this instance's own OHLC object rather than by
            // assigning the source's reference.
            m_objTickerPlantSMXOHLC.m_nOpenPrice = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nOpenPrice;
            m_objTickerPlantSMXOHLC.m_nHighPrice = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nHighPrice;
            m_objTickerPlantSMXOHLC.m_nLowPrice = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nLowPrice;
            m_objTickerPlantSMXOHLC.m_nClosePrice = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nClosePrice;
            // The loop always runs five times. A source array with fewer than five entries throws
            // IndexOutOfRangeException, and a null entry throws NullReferenceException.
            for (int i = 0; i < 5; i++)
            {
                // Each level's four ints are copied into the existing element, so this instance's
                // depth objects stay its own.
                m_objTickerPlantSMXBestBuySell[i].m_nBuyQty = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[i].m_nBuyQty;
                m_objTickerPlantSMXBestBuySell[i].m_nBuyPrice = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[i].m_nBuyPrice;
                m_objTickerPlantSMXBestBuySell[i].m_nSellQty = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[i].m_nSellQty;
                m_objTickerPlantSMXBestBuySell[i].m_nSellPrice = f_objTickerPlantSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[i].m_nSellPrice;
            }
            // Each count equals the array length set by the field initialisers. If a source array
            // is replaced by a shorter one, BlockCopy throws before the remaining arrays are
            // copied.
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btDescription, 0, m_btDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, 31);
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btLTT, 0, m_btLTT, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btPQU, 0, m_btPQU, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btUnderlyingContract, 0, m_btUnderlyingContract, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btUnderlyingGroup, 0, m_btUnderlyingGroup, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btContractMonth, 0, m_btContractMonth, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantSMXFAOTouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 7);
        }
    }

    /// <summary>
    /// One SMX FAO contract of the scrip master.
    /// </summary>
    public class CTickerPlantSMXFAOScripDetail
    {
        /// <summary>
        /// The FTCode, strike price and option type fields carry the same names as the touchline's
        /// key fields.
        /// </summary>
        public int m_nFTCode;
        public int m_nUnderlyingUniqueIdentifier;
        public int m_nContractExpiry;
        public int m_nStrikePrice;
        public byte[] m_btOptionType = new byte[3];
        /// <summary>
        /// m_nRecordNo is copied by CTickerPlantSMXScripInfo.CopyFrom along with the other fields.
        /// </summary>
        public int m_nRecordNo;
        // The contract's instrument id, underlying group and display symbol that the portfolio search (031)
        // lists, sized as the SMX touchline carries them (31 and 26 bytes).
        public int m_nInstrumentId;
        public byte[] m_btUnderlyingGroup = new byte[26];
        public byte[] m_btDisplaySymbol = new byte[31];
        // The master record's other fields the main program (046) reads: the contract's own identifier, its
        // description, record type and contract month (sized as the touchline's description, instrument name and
        // contract month it fills), price precision, lot, expiry processing date, and the record's update time
        // (the master's incremental downloads are compared by it).
        public int m_nUniqueIdentifier;
        public byte[] m_btDescription = new byte[101];
        public byte[] m_btRecordType = new byte[7];
        public byte[] m_btContractMonth = new byte[11];
        /// <summary>
        /// A short, the same type as the touchline's m_nTPPrecision.
        /// </summary>
        public short m_nTPPrecision;
        public int m_nTradableLot;
        public int m_nExpiryProcessDate;
        public int m_nLastUpdateTime;
    }

    /// <summary>
    /// Header plus one SMX FAO contract, as the scrip store files it.
    /// </summary>
    public class CTickerPlantSMXScripInfo
    {
        /// <summary>
        /// Both members are created with the object, so CopyFrom can write into them at once.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public CTickerPlantSMXFAOScripDetail m_objSMXFAOScripDetail = new CTickerPlantSMXFAOScripDetail();

        /// <summary>
        /// Copies every field into this instance's own objects.
        /// </summary>
        public void CopyFrom(CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            // As in the touchline's CopyFrom, the header goes through its own CopyFrom, and the
            // detail object keeps its reference.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantSMXScripInfo.m_objTickerPlantMsgHeader);
            // Scalars are assigned one by one, and each byte array is filled by BlockCopy with the
            // length set by CTickerPlantSMXFAOScripDetail's initialiser: 26, 31, 3, 101, 7 and 11
            // bytes.
            m_objSMXFAOScripDetail.m_nFTCode = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nFTCode;
            m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier;
            m_objSMXFAOScripDetail.m_nContractExpiry = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nContractExpiry;
            m_objSMXFAOScripDetail.m_nStrikePrice = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nStrikePrice;
            m_objSMXFAOScripDetail.m_nRecordNo = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nRecordNo;
            m_objSMXFAOScripDetail.m_nInstrumentId = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nInstrumentId;
            Buffer.BlockCopy(f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_btUnderlyingGroup, 0, m_objSMXFAOScripDetail.m_btUnderlyingGroup, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_btDisplaySymbol, 0, m_objSMXFAOScripDetail.m_btDisplaySymbol, 0, 31);
            // The option type is copied after the display symbol; the order does not matter,
            // because every copy writes a distinct field.
            Buffer.BlockCopy(f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_btOptionType, 0, m_objSMXFAOScripDetail.m_btOptionType, 0, 3);
            m_objSMXFAOScripDetail.m_nUniqueIdentifier = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nUniqueIdentifier;
            Buffer.BlockCopy(f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_btDescription, 0, m_objSMXFAOScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_btRecordType, 0, m_objSMXFAOScripDetail.m_btRecordType, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_btContractMonth, 0, m_objSMXFAOScripDetail.m_btContractMonth, 0, 11);
            m_objSMXFAOScripDetail.m_nTPPrecision = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nTPPrecision;
            m_objSMXFAOScripDetail.m_nTradableLot = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nTradableLot;
            m_objSMXFAOScripDetail.m_nExpiryProcessDate = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nExpiryProcessDate;
            m_objSMXFAOScripDetail.m_nLastUpdateTime = f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nLastUpdateTime;
        }
    }

    /// <summary>
    /// Holds one SMX FAO contract in the scrip store, with its position in the master file.
    /// </summary>
    public class CSMXFAOScrip
    {
        /// <summary>
        /// Private and created once, so the stored record is reached only through the two methods
        /// below, and each of them copies.
        /// </summary>
        private CTickerPlantSMXScripInfo m_objTickerPlantSMXScripInfo = new CTickerPlantSMXScripInfo();
        /// <summary>
        /// A public int that is neither read nor written by this class's methods.
        /// </summary>
        public int m_longPositionInFile;

        /// <summary>
        /// Copies the caller's record into the stored one, so later changes the caller makes to its
        /// own instance do not reach the store.
        /// </summary>
        public void UpdateSMXFAOScrip(CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            m_objTickerPlantSMXScripInfo.CopyFrom(f_objTickerPlantSMXScripInfo);
        }

        /// <summary>
        /// Fills the caller's instance, which must be non-null, from the stored record and always
        /// returns 0.
        /// </summary>
        public short GetSMXFAOScrip(CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            f_objTickerPlantSMXScripInfo.CopyFrom(m_objTickerPlantSMXScripInfo);
            return 0;
        }
    }
}
