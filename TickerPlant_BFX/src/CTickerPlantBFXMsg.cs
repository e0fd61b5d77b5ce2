/*
 * Plain message records for the BFX ticker plant. Each record is a class with public fields, a
 * header object, and fixed-size byte arrays that its constructor allocates. The CopyFrom methods
 * copy values field by field into the destination's own header, sub-objects and arrays, so the
 * destination never takes the source's references. The classes derived from CGeneralMessage return
 * a fixed segment id and message code, and read the instrument type from their header. The
 * multi-record containers preallocate ten entries each, and CBFXFAOTouchline keeps one touchline
 * snapshot that callers write and read by copying.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_BFX
{
    /// <summary>
    /// Additional FAO statistics for one contract, exposed through the CGeneralMessage overrides.
    /// The constructor allocates the header and both byte arrays, and CopyFrom assumes they exist
    /// on both sides with at least the sizes it copies.
    /// </summary>
    public class CTickerPlantBFXFAOAdditionalInfo : CGeneralMessage
    {
        /// <summary>
        /// Allocated in the constructor and never replaced by CopyFrom, which writes into it
        /// instead. Code that keeps a reference to this header therefore sees the values written by
        /// later copies.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;
        /// <summary>
        /// Allocated as 16 bytes, and CopyFrom copies exactly 16. If you change the size here,
        /// change the copy length too, or Buffer.BlockCopy throws ArgumentException when a source
        /// array is shorter than the count.
        /// </summary>
        public byte [] m_btSymbol;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        /// <summary>
        /// Allocated as 3 bytes and copied as exactly 3 bytes in CopyFrom. The allocation and the
        /// copy length must stay in step.
        /// </summary>
        public byte [] m_btOptionType;
        public Int16 m_nPriceMultiplier;
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevOpenInterest;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        /// <summary>
        /// A double, unlike the int quantity and price fields around it. CopyFrom copies it as a
        /// plain double assignment, so nothing is rounded or truncated.
        /// </summary>
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty; 
        public double m_nWeekTotalTradeValue;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nWeekHighMsgTimeStamp;
        public int m_nWeekLowMsgTimeStamp;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;

        /// <summary>
        /// Returns the constant 56 no matter what the header holds. The header's own m_nSegmentId
        /// field is copied but is not consulted here.
        /// </summary>
        public override int GetSegmentId()
        {
            return (56);
        }

        /// <summary>
        /// Unlike the segment and message code, this value comes from the header. The header must
        /// therefore be filled before the message is routed on this value, or it reads the default
        /// of zero.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// A fixed code that identifies this record type to CGeneralMessage consumers, whatever
        /// value sits in the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return (90022);
        }

        /// <summary>
        /// Allocates every reference member that CopyFrom writes into, so a freshly constructed
        /// instance is a valid copy target.
        /// </summary>
        public CTickerPlantBFXFAOAdditionalInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btOptionType = new byte[3];
            m_btSymbol = new byte[16];
        }

        /// <summary>
        /// Copies every payload field of the given record into this instance. Scalars are assigned
        /// and the byte arrays are copied into this instance's own arrays. A null argument fails at
        /// the first dereference with NullReferenceException.
        /// </summary>
        public void CopyFrom(CTickerPlantBFXFAOAdditionalInfo f_objTickerPlantBFXFAOAdditionalInfo)
        {
            // Header fields are copied one by one into the existing header object rather than by
            // swapping the reference. This keeps the destination independent of the source's
            // header.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 bytes of the header version. Both headers' m_btMsgVersion arrays must hold
            // at least 12 bytes, or BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion,0, 12);
            m_nFTCode = f_objTickerPlantBFXFAOAdditionalInfo.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantBFXFAOAdditionalInfo.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantBFXFAOAdditionalInfo.m_nInstrumentIdentifier;
            m_nExpiryDate = f_objTickerPlantBFXFAOAdditionalInfo.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nStrikePrice;
            // A byte copy of fixed length into the arrays the constructor allocated. Later edits
            // to the source's arrays do not reach this instance.
            Buffer.BlockCopy(f_objTickerPlantBFXFAOAdditionalInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOAdditionalInfo.m_btSymbol, 0, m_btSymbol, 0, 16);
            m_nPrevOpenInterest = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevOpenInterest;
            m_nPrevClosePrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevClosePrice;
            m_nPrevSettlementPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevSettlementPrice;
            m_nPrevNoOfTrades = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevNoOfTrades;
            m_nWeek52HighPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nLifeTimeLowPrice;
            m_nPrevHighPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevOpenPrice;
            m_nPrevTotalTradeValue = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradeValue;
            m_nPrevTotalTradedQty = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradedQty;
            m_nMonthHighPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nMonthLowPrice;
            m_nWeekHighPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekLowPrice;
            m_nWeekClosePrice = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekClosePrice;
            m_nWeekTotalTradedQty = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekTotalTradeValue;
            m_nPrevATP = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevATP;
            m_nPrevWAP = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevWAP;
            m_nPrevLTP = f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevLTP;
            m_nPriceMultiplier = f_objTickerPlantBFXFAOAdditionalInfo.m_nPriceMultiplier;
            m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
            m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            m_nWeekHighMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekHighMsgTimeStamp;
            m_nWeekLowMsgTimeStamp = f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekLowMsgTimeStamp;
        }
    }

    /// <summary>
    /// Market statistics for one contract. This class does not derive from CGeneralMessage and has
    /// no copy method, so it is filled and read only through its public fields.
    /// </summary>
    public class CTickerPlantBFXMarketStatistics
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public byte [] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public Int16 m_nPriceMultiplier;

        /// <summary>
        /// An open/high/low/close sub-object that the constructor creates. Code that fills the
        /// statistics writes into its fields rather than replacing it.
        /// </summary>
        public CTickerPlantBFXOHLC m_objBFXOHLC;

        public int m_nTTQ;
        /// <summary>
        /// m_nValue is a long, while the quantity and price fields around it are int.
        /// </summary>
        public long m_nValue;
        public int m_nPCP;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nSettlementPrice;
        /// <summary>
        /// m_btLUT is a 21-byte buffer, and m_btUnderlyingContract below is also 21 bytes.
        /// </summary>
        public byte[] m_btLUT;

        public int m_nNoOfTrades;
        public int m_nOI;

        public int m_nATP;
        public byte[] m_btUnderlyingContract;
        public int m_nUnderlyingExpiryDate;

        public int m_nBusinessDate;

        /// <summary>
        /// Symbol here is 11 bytes, while the FAO additional-info record uses 16. Code that moves a
        /// symbol between the two must handle the different lengths itself.
        /// </summary>
        public CTickerPlantBFXMarketStatistics()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objBFXOHLC = new CTickerPlantBFXOHLC();
            m_btSymbol = new byte[11];
            m_btOptionType = new byte[3];
            m_btLUT = new byte[21];
            m_btUnderlyingContract = new byte[21];
        }
    }

    /// <summary>
    /// Holds only a header. Its constructor makes sure the header is never null.
    /// </summary>
    public class CTickerPlantBFXHeartBeat
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public CTickerPlantBFXHeartBeat()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }

    /// <summary>
    /// A scrip master download request made of a header and one last-update time.
    /// </summary>
    public class CTickerPlantBFXScripMasterDownloadReq
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nLastUpdateTime;

        public CTickerPlantBFXScripMasterDownloadReq()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }

    /// <summary>
    /// Same layout as the scrip master request: a header plus a last-update time.
    /// </summary>
    public class CTickerPlantBFXIndexMasterDownloadReq
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nLastUpdateTime;

        public CTickerPlantBFXIndexMasterDownloadReq()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }

    /// <summary>
    /// A batch of scrip details in a fixed array of ten entries.
    /// </summary>
    public class CTickerPlantBFXMultiScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Not set by the constructor, so it starts at zero. The array length stays 10 whatever
        /// this count holds.
        /// </summary>
        public int m_nNumberOfRecords;
        public CTickerPlantBFXScripDetail[] m_objTickerPlantScripDetail;

        public CTickerPlantBFXMultiScripInfo()
        {
            // All ten slots are filled with new objects at once, so code can write into any index
            // from 0 to 9 without a null check. Index 10 and above throws
            // IndexOutOfRangeException.
            m_objTickerPlantScripDetail = new CTickerPlantBFXScripDetail[10];
            for (int nCount = 0; nCount < 10; nCount++)
                m_objTickerPlantScripDetail[nCount] = new CTickerPlantBFXScripDetail();
        }
    }

    /// <summary>
    /// Index snapshot exposed through CGeneralMessage. It has the same fixed segment id as the FAO
    /// record but a different fixed message code.
    /// </summary>
    public class CTickerPlantBFXIndex : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        /// <summary>
        /// The index name is 51 bytes and the instrument name is 7 bytes. CopyFrom copies exactly
        /// these lengths.
        /// </summary>
        public byte[] m_btIndexName;
        public Int16 m_nPriceMultiplier;
        public int m_nLTP;
        /// <summary>
        /// OHLC values for the index. CopyFrom copies four price fields out of it and leaves the
        /// object reference in place.
        /// </summary>
        public CTickerPlantBFXOHLC m_objTickerPlantBFXOHLC;
        public int m_nPCI;
        public byte[] m_btInstrumentName;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nInstrumentID;

        public override int GetSegmentId()
        {
            return (56);
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns the constant 3 regardless of the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return (3);
        }

        /// <summary>
        /// Allocates the header, the OHLC object and both name buffers before any CopyFrom into
        /// this instance.
        /// </summary>
        public CTickerPlantBFXIndex()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantBFXOHLC = new CTickerPlantBFXOHLC();
            m_btIndexName = new byte[51];
            m_btInstrumentName = new byte[7];
        }

        /// <summary>
        /// Copies header, OHLC prices, names and every scalar field of the source into this
        /// instance's existing objects and arrays.
        /// </summary>
        public void CopyFrom(CTickerPlantBFXIndex f_objTickerPlantBFXIndex)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The OHLC prices are copied field by field, so this instance keeps its own OHLC
            // object and does not share the source's.
            m_objTickerPlantBFXOHLC.m_nOpenPrice = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nOpenPrice;
            m_objTickerPlantBFXOHLC.m_nHighPrice = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nHighPrice;
            m_objTickerPlantBFXOHLC.m_nLowPrice = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nLowPrice;
            m_objTickerPlantBFXOHLC.m_nClosePrice = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nClosePrice;

            m_nFTCode = f_objTickerPlantBFXIndex.m_nFTCode;
            m_nInstrumentIdentifier = f_objTickerPlantBFXIndex.m_nInstrumentIdentifier;
            m_nLTP = f_objTickerPlantBFXIndex.m_nLTP;
            m_nPCI = f_objTickerPlantBFXIndex.m_nPCI;
            // Copies 51 and 7 bytes into the buffers the constructor allocated. The source arrays
            // must be at least that long.
            Buffer.BlockCopy(f_objTickerPlantBFXIndex.m_btIndexName, 0, m_btIndexName, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantBFXIndex.m_btInstrumentName, 0, m_btInstrumentName, 0, 7);
            m_nPriceMultiplier = f_objTickerPlantBFXIndex.m_nPriceMultiplier;
            m_nInstrumentID = f_objTickerPlantBFXIndex.m_nInstrumentID;
            m_nPrevOpenPrice = f_objTickerPlantBFXIndex.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantBFXIndex.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantBFXIndex.m_nPrevLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantBFXIndex.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantBFXIndex.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXIndex.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXIndex.m_nWeek52LowMsgTimeStamp;
        }
    }

    /// <summary>
    /// One index master record with no header. It is carried alone by
    /// CTickerPlantBFXIndexMasterInfo and in groups of ten by CTickerPlantBFXMultiIndexMaster.
    /// </summary>
    public class CTickerPlantBFXIndexMaster
    {
        public int m_nFTCode;
        public byte[] m_btIndexName;
        public byte[] m_btIndexLName;
        /// <summary>
        /// An Int16, while the session record's update flag is an int.
        /// </summary>
        public Int16 m_nUpdateFlag;
        public int m_nCreationTime;
        public int m_nLastUpdateTime;
        public int m_nSegmentId;
        public int m_nInstrumentType;
        public int m_nIndexOrder;
        public int m_nInstrumentId;
        public int m_nRecordNo;

        /// <summary>
        /// The short name is 51 bytes and the long name 101 bytes, matching the copy lengths in
        /// CTickerPlantBFXIndexMasterInfo.CopyFrom.
        /// </summary>
        public CTickerPlantBFXIndexMaster()
        {
            m_btIndexName = new byte[51];
            m_btIndexLName = new byte[101];
        }
    }

    /// <summary>
    /// A single index master record paired with a header. Both are allocated at construction.
    /// </summary>
    public class CTickerPlantBFXIndexMasterInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantBFXIndexMaster m_objTickerPlantIndexMaster;

        public CTickerPlantBFXIndexMasterInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantIndexMaster = new CTickerPlantBFXIndexMaster();
        }

        /// <summary>
        /// Copies the header fields and every field of the nested master record into this
        /// instance's own objects. The nested record's reference is left unchanged.
        /// </summary>
        public void CopyFrom(CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // The version copy needs at least 12 bytes in both header arrays.
            Buffer.BlockCopy(f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objTickerPlantIndexMaster.m_nLastUpdateTime = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
            m_objTickerPlantIndexMaster.m_nFTCode = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode;
            // Copies 51 and then 101 bytes. These must not exceed the buffers allocated by the
            // CTickerPlantBFXIndexMaster constructor.
            Buffer.BlockCopy(f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName, 0, m_objTickerPlantIndexMaster.m_btIndexName, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexLName, 0, m_objTickerPlantIndexMaster.m_btIndexLName, 0, 101);
            m_objTickerPlantIndexMaster.m_nCreationTime = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nCreationTime;
            m_objTickerPlantIndexMaster.m_nSegmentId = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nSegmentId;
            m_objTickerPlantIndexMaster.m_nInstrumentType = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentType;
            m_objTickerPlantIndexMaster.m_nIndexOrder = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nIndexOrder;
            m_objTickerPlantIndexMaster.m_nInstrumentId = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId;
            m_objTickerPlantIndexMaster.m_nUpdateFlag = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nUpdateFlag;
            m_objTickerPlantIndexMaster.m_nRecordNo = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo;
        }
    }

    /// <summary>
    /// Up to ten index master records with a count field. The constructor does not set the count,
    /// so it starts at zero.
    /// </summary>
    public class CTickerPlantBFXMultiIndexMaster
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nNoOfRecords;
        public CTickerPlantBFXIndexMaster[] m_objTickerPlantIndexMaster;

        /// <summary>
        /// Preallocates all ten records, each with its own name buffers, so any index from 0 to 9
        /// can be written directly.
        /// </summary>
        public CTickerPlantBFXMultiIndexMaster()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantIndexMaster = new CTickerPlantBFXIndexMaster[10];
            for (int nCount = 0; nCount < 10; nCount++)
                m_objTickerPlantIndexMaster[nCount] = new CTickerPlantBFXIndexMaster();
        }
    }

    /// <summary>
    /// Session timing data with no header and no constructor logic. Every field starts at zero
    /// until assigned.
    /// </summary>
    public class CTickerPlantBFXFAOSessionInfo
    {
        public int m_nSegmentId;
        public int m_nInstrumentType;
        public int m_nSessionStartTime1;
        public int m_nSessionEndTime1;
        public int m_nSessionTypeCode;
        public int m_nCurrentDate;
        public int m_nLastUpdateTime;
        public int m_nUpdateFlag;
    }

    /// <summary>
    /// Two int totals with no arithmetic in this class. Whoever accumulates into them is
    /// responsible for staying within the int range.
    /// </summary>
    public class CTickerPlantBFXWAPInfo
    {
        public int SumOfLTQ;
        public int SumOfLTPAndLTQ;
    }

    /// <summary>
    /// Additional statistics for an index. The name buffer here is 21 bytes, not the 51 bytes used
    /// by CTickerPlantBFXIndex.
    /// </summary>
    public class CTickerPlantBFXIndexAdditionalInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btIndexName;
        public Int16 m_nPriceMultiplier;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nWeekHighMsgTimeStamp;
        public int m_nWeekLowMsgTimeStamp;
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;

        /// <summary>
        /// Allocates the header and the 21-byte name buffer that CopyFrom writes into.
        /// </summary>
        public CTickerPlantBFXIndexAdditionalInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btIndexName = new byte[21];
        }

        /// <summary>
        /// Copies the header, the name and all the price and timestamp fields of the source into
        /// this instance. The header and name buffer stay this instance's own.
        /// </summary>
        public void CopyFrom(CTickerPlantBFXIndexAdditionalInfo f_objTickerPlantBFXIndexAdditionalInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBFXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBFXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBFXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBFXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBFXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBFXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantBFXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nFTCode = f_objTickerPlantBFXIndexAdditionalInfo.m_nFTCode;
            // Copies exactly 21 bytes, which matches the constructor's allocation.
            Buffer.BlockCopy(f_objTickerPlantBFXIndexAdditionalInfo.m_btIndexName, 0, m_btIndexName, 0, 21);
            m_nPriceMultiplier = f_objTickerPlantBFXIndexAdditionalInfo.m_nPriceMultiplier;
            m_nPrevOpenPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nPrevLowPrice;
            m_nPrevClosePrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nPrevClosePrice;
            m_nWeekClosePrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXIndexAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            m_nLifeTimeHighPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeLowPrice;
            m_nWeekHighMsgTimeStamp = f_objTickerPlantBFXIndexAdditionalInfo.m_nWeekHighMsgTimeStamp;
            m_nWeekLowMsgTimeStamp = f_objTickerPlantBFXIndexAdditionalInfo.m_nWeekLowMsgTimeStamp;
            m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
            m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantBFXIndexAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
        }
    }

    /// <summary>
    /// A batch of up to ten index additional-info records. m_nNumberOfRecords is not set here and
    /// starts at zero.
    /// </summary>
    public class CTickerPlantBFXFAOMultiIndexAdditionalInfo
    {
        /// <summary>
        /// A private header with no accessor in this class. It is allocated in the constructor.
        /// </summary>
        CTickerPlantMsgHeader m_objTickerPlantInfoFeedMsgHeader;
        public int m_nNumberOfRecords;
        public CTickerPlantBFXIndexAdditionalInfo[] m_objIndexAdditionalInfo;

        /// <summary>
        /// Fills all ten slots with new records, each with its own header and name buffer.
        /// </summary>
        public CTickerPlantBFXFAOMultiIndexAdditionalInfo()
        {
            m_objTickerPlantInfoFeedMsgHeader = new CTickerPlantMsgHeader();
            m_objIndexAdditionalInfo = new CTickerPlantBFXIndexAdditionalInfo[10];
            for (int nCount = 0; nCount < 10; nCount++)
                m_objIndexAdditionalInfo[nCount] = new CTickerPlantBFXIndexAdditionalInfo();
        }
    }

    /// <summary>
    /// Groups a touchline, previous high/low data and the two totals. All three are private and
    /// created in the constructor.
    /// </summary>
    public class CTickerPlantBFXFAOMktMovementInfo
    {
        CTickerPlantBFXFAOTouchline m_objBFXFAOTouchlineInfo;
        CTickerPlantBFXPreviousHighLow m_objBFXFAOPreviousHighLow;
        CTickerPlantBFXWAPInfo m_objBFXFAOWAPInfo;

        public CTickerPlantBFXFAOMktMovementInfo()
        {
            m_objBFXFAOTouchlineInfo = new CTickerPlantBFXFAOTouchline();
            m_objBFXFAOPreviousHighLow = new CTickerPlantBFXPreviousHighLow();
            m_objBFXFAOWAPInfo = new CTickerPlantBFXWAPInfo();
        }
    };

    /// <summary>
    /// Keeps one touchline snapshot owned by this object. Callers never get a reference to it and
    /// exchange values only by copying in or out.
    /// </summary>
    public class CBFXFAOTouchline
    {
        /// <summary>
        /// Created once in the constructor and reused. Updates overwrite its contents through
        /// CopyFrom instead of replacing the reference.
        /// </summary>
        CTickerPlantBFXFAOTouchline m_objTickerPlantBFXTouchline;

        public CBFXFAOTouchline()
        {
            m_objTickerPlantBFXTouchline = new CTickerPlantBFXFAOTouchline();
        }

        /// <summary>
        /// Stores the given touchline by copying it into the held instance. The argument must not
        /// be null.
        /// </summary>
        public void UpdateBFXFAOTouchline(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXTouchline)
        {
            m_objTickerPlantBFXTouchline.CopyFrom(f_objTickerPlantBFXTouchline);
        }

        /// <summary>
        /// Copies the held snapshot into the caller's object. The caller must therefore supply a
        /// non-null instance to receive it.
        /// </summary>
        public short GetBFXFAOTouchline(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXTouchline)
        {
            f_objTickerPlantBFXTouchline.CopyFrom(m_objTickerPlantBFXTouchline);
            // No failure path exists here, so the method returns 0 whenever it returns at all.
            return 0;
        }
    };
}
