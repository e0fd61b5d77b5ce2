/*
 * Holds the decoded records and messages of a ticker plant feed: master records, block deals,
 * event-tracker alerts and price-analysis snapshots, each made of public scalar fields and
 * fixed-length byte buffers. Constructors allocate every buffer and nested object up front, so
 * readers can fill them in place without null checks. Classes deriving from CGeneralMessage answer
 * segment, instrument type and message code by reading their own header. Where a CopyFrom exists,
 * it overwrites an existing instance field by field and copies bytes into the target's existing
 * arrays, so the two objects never share buffers.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_Global
{
    /// <summary>
    /// Master record keyed by m_nFTCode, carrying its own message header, four text buffers and
    /// scalar status and time fields; it can be refreshed from another instance through CopyFrom.
    /// </summary>
    public class CTickerPlantFTMasterRecord
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btFTSymbol;
        public byte[] m_btFTDescription;
        public byte[] m_btAliases;
        public byte[] m_btISINCode;
        public short m_nFTCatalogCode;
        public short m_nUpdateFlag;
        public short m_nStatus;
        public Int32 m_nCreationTime;
        public Int32 m_nLastUpdateTime;
        public int m_nRecordNo;

        /// <summary>
        /// Buffer lengths here must equal the byte counts in CopyFrom (21, 101, 513, 21). The
        /// fields are public, so if a caller replaces an array with a shorter one, Buffer.BlockCopy
        /// throws ArgumentException instead of copying part of it.
        /// </summary>
        public CTickerPlantFTMasterRecord()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btFTSymbol = new byte[21];
            m_btFTDescription = new byte[101];
            m_btAliases = new byte[513];
            m_btISINCode = new byte[21];

        }
        /// <summary>
        /// Overwrites this instance in place rather than swapping references, so anyone holding
        /// this object or its arrays sees the new values, and later changes to the source do not
        /// leak through. A null argument throws NullReferenceException at the first header read.
        /// </summary>
        public void CopyFrom(CTickerPlantFTMasterRecord f_objTickerPlantFTMasterRecord)
        {
            // Header fields are copied one by one into this record's own header object, so the two
            // records keep separate headers.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies a fixed 12 bytes of version data; the version array in both headers must hold
            // at least 12 bytes or BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nFTCode = f_objTickerPlantFTMasterRecord.m_nFTCode;
            // Each buffer is copied whole, not up to its text length. A 5-byte symbol in the
            // source still moves all 21 bytes, so any leftover tail bytes in the target are
            // overwritten with the source's.
            Buffer.BlockCopy(f_objTickerPlantFTMasterRecord.m_btFTSymbol, 0,m_btFTSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantFTMasterRecord.m_btFTDescription, 0,m_btFTDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantFTMasterRecord.m_btAliases, 0,m_btAliases, 0, 513);
            Buffer.BlockCopy(f_objTickerPlantFTMasterRecord.m_btISINCode, 0,m_btISINCode, 0, 21);
            m_nFTCatalogCode = f_objTickerPlantFTMasterRecord.m_nFTCatalogCode;
            m_nUpdateFlag = f_objTickerPlantFTMasterRecord.m_nUpdateFlag;
            m_nStatus = f_objTickerPlantFTMasterRecord.m_nStatus;
            m_nCreationTime = f_objTickerPlantFTMasterRecord.m_nCreationTime;
            m_nLastUpdateTime = f_objTickerPlantFTMasterRecord.m_nLastUpdateTime;
            // m_nRecordNo is copied too, so the target takes on the source's record number and
            // does not keep its own.
            m_nRecordNo = f_objTickerPlantFTMasterRecord.m_nRecordNo;
        }
    };

    /// <summary>
    /// Company master with no header, no base class and no CopyFrom; only its six text buffers are
    /// allocated, and every numeric field starts at zero.
    /// </summary>
    public class CTickerPlantCompanyMaster
    {
        public int m_nFTCode;
        public byte[] m_btCompanyName;
        public int m_nSecCode;
        public int m_nHseCode;
        public int m_nMarketLot;
        public int m_nFV;
        public byte[] m_btFinType;
        public int m_nDematInfo;
        public int m_nDERStock;
        public int m_nADR;
        public int m_nGDR;
        public byte[] m_btListInfo;
        public byte[] m_btCBNMark;
        public int m_nIncYear;
        public byte[] m_btFinMonth;
        public int m_nKeyIdChairman;
        public int m_nKeyIdCoSec;
        public byte[] m_btWebUrl;
        public int m_nAGMTime;
        public int m_nUpdateFlag;
        public Int32 m_nCreationTime;
        public Int32 m_nLastUpdateTime;
        /// <summary>
        /// Allocates fixed-size buffers for name, finance type, listing info, mark, finance month
        /// and web address; these are the only sizes this code sets for them.
        /// </summary>
        public CTickerPlantCompanyMaster()
        {
            m_btCompanyName = new byte[36];
            m_btFinType = new byte[26];
            m_btListInfo = new byte[9];
            m_btCBNMark = new byte[16];
            m_btFinMonth = new byte[6];
            m_btWebUrl = new byte[101];
        }
    };
    /// <summary>
    /// Only scalar fields and no constructor, so a new instance has zero capital, zero free float
    /// and zero update time until it is filled.
    /// </summary>
    public class CTickerPlantCompanyShareDetailsMaster
    {
        public int m_nFTCode;
        public Double m_nIssuedCapital;
        public Double m_nFreeFloat;
        public Int32 m_nLastUpdateTime;
    };
    /// <summary>
    /// Sector detail without a header; the two name buffers are sized 51 and 101 bytes by the
    /// constructor.
    /// </summary>
    public class CTerminalSectorMasterScripDetail
    {
        public int m_nSecCode;
        public byte[] m_btSecName;
        public byte[] m_btSecLName;
        public int m_nUpdateFlag;
        public Int32 m_nCreationTime;
        public Int32 m_nLastUpdateTime;
        public CTerminalSectorMasterScripDetail()
        {
            m_btSecName = new byte[51];
            m_btSecLName = new byte[101];
        }
    };
    /// <summary>
    /// Pairs a message header with a sector detail. The constructor creates both, so neither
    /// reference is null unless a caller reassigns it.
    /// </summary>
    public class CTickerPlantSectorMasterScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTerminalSectorMasterScripDetail m_objTerminalSectorMasterScripDetail;

        public CTickerPlantSectorMasterScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTerminalSectorMasterScripDetail = new CTerminalSectorMasterScripDetail();

        }
    };

    /// <summary>
    /// Contributor detail; its three description buffers share an 11-byte length, and the source
    /// names use 101 and 7 bytes.
    /// </summary>
    public class CTerminalIntlContributorScripDetail
    {
        public int m_nContributorCode;
        public byte[] m_btContributorCodeDescription;
        public int m_nCityCode;
        public byte[] m_btCityCodeDescription;
        public int m_nRegionCode;
        public byte[] m_btRegionCodeDescription;
        public byte[] m_btSourceName;
        public byte[] m_btShortSourceName;
        public Int32 m_nLastUpdateTime;
        public CTerminalIntlContributorScripDetail()
        {
            m_btContributorCodeDescription = new byte[11];
            m_btCityCodeDescription = new byte[11];
            m_btRegionCodeDescription = new byte[11];
            m_btSourceName = new byte[101];
            m_btShortSourceName = new byte[7];
        }
    };

    /// <summary>
    /// Wraps a contributor detail with a header; both parts are created on construction.
    /// </summary>
    public class CTickerPlantIntlContributorScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTerminalIntlContributorScripDetail m_objTerminalIntlContributorScripDetail;

        public CTickerPlantIntlContributorScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTerminalIntlContributorScripDetail = new CTerminalIntlContributorScripDetail();
        }
    };
    /// <summary>
    /// Bond schedule row without a header. m_dtScheduleDate starts at default(DateTime), which is
    /// DateTime.MinValue, until it is set.
    /// </summary>
    public class CTickerPlantBondScheduleInfo
    {
        public int m_nTPNTCode;
        public byte[] m_btISIN;
        public byte[] m_btScheduleType;
        public DateTime m_dtScheduleDate;
        public Double m_nScheduleRate;
        public Double m_nBalance;
        public Int32 m_nLastUpdateTime;
        public short m_nUpdateFlag;
        public int m_nRecordNo;

        public CTickerPlantBondScheduleInfo()
        {
            m_btISIN = new byte[27];
            m_btScheduleType = new byte[11];
        }
    };

    /// <summary>
    /// Block-deal message for a symbol and series. As a CGeneralMessage it answers routing queries
    /// from its header, and CopyFrom refreshes it from another instance.
    /// </summary>
    public class CTickerPlantBlockDealInfo : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nEventId;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btSeries;
        public byte BuySellIndicator;
        public byte m_btMarketType;
        public int m_nOpenPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosePrice;
        public int m_nLastTradedPrice;
        public int m_nPreviousClosePrice;
        public int m_nTotalVolume;
        public int m_nNoOfDeals;
        public int m_nAvgPrice;
        public int PreviousBDLTP;
        public int m_nLastBlockDealQty;
        public int m_nTotalBlockDealQty;
        public int m_nTotalBlockDealValue;
        public int m_nCurrentVolume;

        /// <summary>
        /// Symbol and series buffers of 16 and 3 bytes; CopyFrom depends on these exact lengths.
        /// </summary>
        public CTickerPlantBlockDealInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new byte[16];
            m_btSeries = new byte[3];

        }
        /// <summary>
        /// Returns whatever segment id is in the header at call time, including a value just
        /// written by CopyFrom.
        /// </summary>
        public override int GetSegmentId()
        {
            return m_objTickerPlantMsgHeader.m_nSegmentId;
        }
        /// <summary>
        /// Reads the instrument type from the header, unlike the multi-price class, which returns a
        /// constant.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        /// <summary>
        /// The message code also comes straight from the header.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return m_objTickerPlantMsgHeader.m_nMsgCode;
        }
        /// <summary>
        /// Follows the same in-place pattern as the master record: header first, then the body. A
        /// null argument throws NullReferenceException.
        /// </summary>
        public void CopyFrom(CTickerPlantBlockDealInfo f_objTickerPlantBlockDealInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // A fixed 12-byte version copy; both version arrays must be at least that long.
            Buffer.BlockCopy(f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nEventId = f_objTickerPlantBlockDealInfo.m_nEventId;
            m_nFTCode = f_objTickerPlantBlockDealInfo.m_nFTCode;
            // Byte counts 16 and 3 match the constructor's allocations; a shorter replacement
            // array in either object makes BlockCopy throw.
            Buffer.BlockCopy(f_objTickerPlantBlockDealInfo.m_btSymbol, 0, m_btSymbol, 0, 16);
            Buffer.BlockCopy(f_objTickerPlantBlockDealInfo.m_btSeries, 0, m_btSeries, 0, 3);
            // Single-byte fields such as the indicator and market type are plain value
            // assignments, so no buffer is involved.
            BuySellIndicator = f_objTickerPlantBlockDealInfo.BuySellIndicator;
            m_btMarketType = f_objTickerPlantBlockDealInfo.m_btMarketType;
            m_nOpenPrice = f_objTickerPlantBlockDealInfo.m_nOpenPrice;
            m_nHighPrice = f_objTickerPlantBlockDealInfo.m_nHighPrice;
            m_nLowPrice = f_objTickerPlantBlockDealInfo.m_nLowPrice;
            m_nClosePrice = f_objTickerPlantBlockDealInfo.m_nClosePrice;
            m_nLastTradedPrice = f_objTickerPlantBlockDealInfo.m_nLastTradedPrice;
            m_nPreviousClosePrice = f_objTickerPlantBlockDealInfo.m_nPreviousClosePrice;
            m_nTotalVolume = f_objTickerPlantBlockDealInfo.m_nTotalVolume;
            m_nNoOfDeals = f_objTickerPlantBlockDealInfo.m_nNoOfDeals;
            m_nAvgPrice = f_objTickerPlantBlockDealInfo.m_nAvgPrice;
            PreviousBDLTP = f_objTickerPlantBlockDealInfo.PreviousBDLTP;
            m_nLastBlockDealQty = f_objTickerPlantBlockDealInfo.m_nLastBlockDealQty;
            m_nTotalBlockDealQty = f_objTickerPlantBlockDealInfo.m_nTotalBlockDealQty;
            // In this class the total block deal value is an int, while the F&O class below stores
            // it as a Double.
            m_nTotalBlockDealValue = f_objTickerPlantBlockDealInfo.m_nTotalBlockDealValue;
            m_nCurrentVolume = f_objTickerPlantBlockDealInfo.m_nCurrentVolume;
        }

    };
    /// <summary>
    /// Block-deal message for a derivative contract, with strike, option type, expiry and contract
    /// identifiers besides the price fields.
    /// </summary>
    public class CTickerPlantFAOBlockDealInfo : CGeneralMessage
    {
        public CTickerPlantMsgHeader
         m_objTickerPlantMsgHeader;
        public int m_nEventId;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btInstrument;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public Int32 m_nExpiryDate;
        public byte m_btMarketType;
        public byte BuySellIndicator;
        public int m_nOpenPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nTotalVolume;
        public int m_nNoOfDeals;
        public int m_nAvgPrice;
        public int PreviousBDLTP;
        public int m_nLastBlockDealQty;
        public int m_nTotalBlockDealQty;
        public Double m_nTotalBlockDealValue;
        public int m_nContractTraded;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;

        /// <summary>
        /// Symbol, instrument and option-type buffers are 16, 7 and 3 bytes, the same counts
        /// CopyFrom uses.
        /// </summary>
        public CTickerPlantFAOBlockDealInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new byte[16];
            m_btInstrument = new byte[7];
            m_btOptionType = new byte[3];
        }
        /// <summary>
        /// Like the equity class, the three overrides read the header and have no state of their
        /// own.
        /// </summary>
        public override int GetSegmentId()
        {
            return m_objTickerPlantMsgHeader.m_nSegmentId;
        }
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        public override Int32 GetMsgCode()
        {
            return m_objTickerPlantMsgHeader.m_nMsgCode;
        }
        /// <summary>
        /// Copies the header, then every body field in declaration order, into the existing
        /// instance and its existing buffers.
        /// </summary>
        public void CopyFrom(CTickerPlantFAOBlockDealInfo f_objTickerPlantFAOBlockDealInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Requires at least 12 version bytes in both headers.
            Buffer.BlockCopy(f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nEventId = f_objTickerPlantFAOBlockDealInfo.m_nEventId;
            m_nFTCode = f_objTickerPlantFAOBlockDealInfo.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantFAOBlockDealInfo.m_btSymbol, 0, m_btSymbol, 0, 16);
            Buffer.BlockCopy(f_objTickerPlantFAOBlockDealInfo.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_nStrikePrice = f_objTickerPlantFAOBlockDealInfo.m_nStrikePrice;
            // The option-type copy is fixed at 3 bytes, matching the constructor's allocation.
            Buffer.BlockCopy(f_objTickerPlantFAOBlockDealInfo.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nExpiryDate = f_objTickerPlantFAOBlockDealInfo.m_nExpiryDate;
            m_btMarketType = f_objTickerPlantFAOBlockDealInfo.m_btMarketType;
            BuySellIndicator = f_objTickerPlantFAOBlockDealInfo.BuySellIndicator;
            m_nOpenPrice = f_objTickerPlantFAOBlockDealInfo.m_nOpenPrice;
            m_nHighPrice = f_objTickerPlantFAOBlockDealInfo.m_nHighPrice;
            m_nLowPrice = f_objTickerPlantFAOBlockDealInfo.m_nLowPrice;
            m_nClosePrice = f_objTickerPlantFAOBlockDealInfo.m_nClosePrice;

            m_nPreviousClosePrice = f_objTickerPlantFAOBlockDealInfo.m_nPreviousClosePrice;
            m_nTotalVolume = f_objTickerPlantFAOBlockDealInfo.m_nTotalVolume;
            m_nNoOfDeals = f_objTickerPlantFAOBlockDealInfo.m_nNoOfDeals;
            m_nAvgPrice = f_objTickerPlantFAOBlockDealInfo.m_nAvgPrice;
            PreviousBDLTP = f_objTickerPlantFAOBlockDealInfo.PreviousBDLTP;
            m_nLastBlockDealQty = f_objTickerPlantFAOBlockDealInfo.m_nLastBlockDealQty;
            m_nTotalBlockDealQty = f_objTickerPlantFAOBlockDealInfo.m_nTotalBlockDealQty;
            // A Double-to-Double assignment, so the value's fractional part is kept.
            m_nTotalBlockDealValue = f_objTickerPlantFAOBlockDealInfo.m_nTotalBlockDealValue;
            m_nContractTraded = f_objTickerPlantFAOBlockDealInfo.m_nContractTraded;
            m_nInstrumentIdentifier = f_objTickerPlantFAOBlockDealInfo.m_nInstrumentIdentifier;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantFAOBlockDealInfo.m_nIdentifierOfTheUnderlying;
        }
    };
    /// <summary>
    /// Event-tracker message for a symbol: prices, opening gap, current volume and a 129-byte
    /// message text, with CopyFrom for in-place refresh.
    /// </summary>
    public class CTickerPlantEventTracker : CGeneralMessage
    {
        public CTickerPlantMsgHeader
        m_objTickerPlantMsgHeader;
        public int m_nEventId;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btSeries;
        public byte m_btMarketType;
        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public byte[] m_btMessage;
        public int m_nOpenGap;
        public int m_nCurrentVolume;
        /// <summary>
        /// Allocates the header and the symbol, series and message buffers; their lengths of 16, 3
        /// and 129 are the counts CopyFrom copies.
        /// </summary>
        public CTickerPlantEventTracker()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new byte[16];
            m_btSeries = new byte[3];
            m_btMessage = new byte[129];

        }
        public override int GetSegmentId()
        {
            return m_objTickerPlantMsgHeader.m_nSegmentId;
        }
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        public override Int32 GetMsgCode()
        {
            return m_objTickerPlantMsgHeader.m_nMsgCode;
        }

        /// <summary>
        /// Copies the header, then the body. All three buffers are copied in full, including unused
        /// trailing bytes.
        /// </summary>
        public void CopyFrom(CTickerPlantEventTracker f_objTickerPlantEventTracker)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nEventId = f_objTickerPlantEventTracker.m_nEventId;
            m_nFTCode = f_objTickerPlantEventTracker.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantEventTracker.m_btSymbol, 0, m_btSymbol, 0, 16);
            Buffer.BlockCopy(f_objTickerPlantEventTracker.m_btSeries, 0, m_btSeries, 0, 3);
            // Copies the whole 129-byte message, so any shorter text in the source replaces the
            // target's full buffer.
            Buffer.BlockCopy(f_objTickerPlantEventTracker.m_btMessage, 0, m_btMessage, 0, 129);
            m_btMarketType = f_objTickerPlantEventTracker.m_btMarketType;
            m_nClosePrice = f_objTickerPlantEventTracker.m_nClosePrice;
            m_nPreviousClosePrice = f_objTickerPlantEventTracker.m_nPreviousClosePrice;
            m_nOpenGap = f_objTickerPlantEventTracker.m_nOpenGap;
            m_nCurrentVolume = f_objTickerPlantEventTracker.m_nCurrentVolume;
        }
    };
    /// <summary>
    /// One row of equity price analysis without its own header; a lone row uses it through the
    /// wrapper below, and several rows use the multi-record array.
    /// </summary>
    public class CTickerPlantEQPriceAnalysisDetail
    {
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public int m_nScripCode;
        public byte[] m_btGroup;
        public byte m_btMarketType;
        public int m_nOpenPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nTotalVolume;
        /// <summary>
        /// Symbol and group buffers are 16 and 3 bytes.
        /// </summary>
        public CTickerPlantEQPriceAnalysisDetail()
        {
            m_btSymbol = new byte[16];
            m_btGroup = new byte[3];
        }
    };
    /// <summary>
    /// A single price-analysis row with a header; both parts are created in the constructor.
    /// </summary>
    public class CTickerPlantEQPriceAnalysisInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantEQPriceAnalysisDetail m_objTickerPlantEQPriceAnalysisDetail;

        public CTickerPlantEQPriceAnalysisInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantEQPriceAnalysisDetail = new CTickerPlantEQPriceAnalysisDetail();
        }
    };

    /// <summary>
    /// Batch of price-analysis rows for an index, sector and group, sent as one message; it has no
    /// CopyFrom.
    /// </summary>
    public class CTickerPlantEQMultiPriceAnalysisInfo : CGeneralMessage
    {
        public CTickerPlantMsgHeader
        m_objTickerPlantMsgHeader;
        public int IndexFTCode;
        public int SectorCode;
        public byte[] m_btGroup;
        public int NumberOfRecords;
        public CTickerPlantEQPriceAnalysisDetail[] m_objTickerPlantEQPriceAnalysisDetail;

        public CTickerPlantEQMultiPriceAnalysisInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btGroup = new byte[3];
            // Always allocates exactly 20 rows, each with its own buffers, whatever
            // NumberOfRecords holds. The rows are filled in place, not reallocated per message.
            m_objTickerPlantEQPriceAnalysisDetail = new CTickerPlantEQPriceAnalysisDetail[20];
            for (int i = 0; i < 20; i++)
            {
                m_objTickerPlantEQPriceAnalysisDetail[i] = new CTickerPlantEQPriceAnalysisDetail();
            }
        }
        public override int GetSegmentId()
        {
            return m_objTickerPlantMsgHeader.m_nSegmentId;
        }
        /// <summary>
        /// Returns 0 rather than the header's instrument type, so callers that route by instrument
        /// type always see 0 for this message.
        /// </summary>
        public override int GetInstrumentType()
        {
            return 0;
        }
        public override Int32 GetMsgCode()
        {
            return m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    };
    /// <summary>
    /// Event-tracker message for an equity index, carrying index name, close and previous close
    /// values, opening gap and a text message.
    /// </summary>
    public class CTickerPlantEventTrackerEquityIndex : CGeneralMessage
    {
        public CTickerPlantMsgHeader
        m_objTickerPlantMsgHeader;
        public int m_nEventId;
        public int m_nFTCode;
        public byte[] m_btIndexName;
        public int m_nCloseIndexValue;
        public int m_nPreviousCloseIndexValue;
        public int m_nOpenGap;
        public byte[] m_btMessage;
        /// <summary>
        /// Index name and message buffers are 21 and 129 bytes; CopyFrom copies exactly those
        /// counts.
        /// </summary>
        public CTickerPlantEventTrackerEquityIndex()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btIndexName = new byte[21];
            m_btMessage = new byte[129];
        }

        public override int GetSegmentId()
        {
            return m_objTickerPlantMsgHeader.m_nSegmentId;
        }
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        public override Int32 GetMsgCode()
        {
            return m_objTickerPlantMsgHeader.m_nMsgCode;
        }
        /// <summary>
        /// Copies the body before the header, the reverse of the other CopyFrom methods. The order
        /// does not matter because none of the assignments reads a field this method has already
        /// written.
        /// </summary>
        public void CopyFrom(CTickerPlantEventTrackerEquityIndex f_objTickerPlantEventTrackerEquityIndex)
        {
            m_nEventId = f_objTickerPlantEventTrackerEquityIndex.m_nEventId;
            m_nFTCode = f_objTickerPlantEventTrackerEquityIndex.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantEventTrackerEquityIndex.m_btIndexName, 0, m_btIndexName, 0, 21);
            m_nCloseIndexValue = f_objTickerPlantEventTrackerEquityIndex.m_nCloseIndexValue;
            m_nPreviousCloseIndexValue = f_objTickerPlantEventTrackerEquityIndex.m_nPreviousCloseIndexValue;
            m_nOpenGap = f_objTickerPlantEventTrackerEquityIndex.m_nOpenGap;
            Buffer.BlockCopy(f_objTickerPlantEventTrackerEquityIndex.m_btMessage, 0, m_btMessage, 0, 129);
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nSegmentId;
            // As elsewhere, a fixed 12-byte version copy that needs both version arrays to hold at
            // least 12 bytes.
            Buffer.BlockCopy(f_objTickerPlantEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
        }
    };
};
