/*
 * Defines query-module message holders for several market segments. Each one pairs a plain record
 * class of public fields with a CGeneralMessage subclass that owns one such record. A wrapper's
 * constructor creates the record, attaches a fresh CTickerPlantMsgHeader and allocates
 * fixed-length byte buffers for the text fields, so a new wrapper can be filled without further
 * setup. The three overrides read segment id, instrument type and message code directly from that
 * header, so code that routes these messages relies on the header being filled first. The record
 * count and condition array sit on the wrapper, beside the record rather than inside it.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using System.Net.Sockets;
using System.Runtime;

using TickerPlant_Common;

#endregion

namespace TickerPlant_QueryModule
{
    #region CTickerPlantQMMCXFAOInfo

    /// <summary>
    /// Record for the MCX FAO layout: a header, integer fields that stay zero until written, and
    /// byte buffers whose lengths are set by the wrapper's constructor. Created on its own with
    /// new, its header and all array fields are null.
    /// </summary>
    public class CTickerPlantQMMCXFAORecordInfo
    {
        /// <summary>
        /// Holds the segment id, instrument type and message code that the wrapper's overrides
        /// return. It must be non-null before any of those overrides run.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        /// <summary>
        /// CTickerPlantQMMCXFAOInfo allocates this as 16 bytes. Writers must stay within that
        /// length, since the array is never resized here.
        /// </summary>
        public byte[] m_btSymbol;
        public byte[] m_btInstrument;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public int m_nExpiryDate;
        public byte m_btMarketType;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;
        /// <summary>
        /// Allocated as 129 bytes by the wrapper. Every wrapper in this file gives its message
        /// buffer that same length.
        /// </summary>
        public byte[] m_btMessage;
    }

    /// <summary>
    /// Wrapper that exposes one MCX FAO record through the CGeneralMessage overrides. Callers reach
    /// the data through InfoFeedQMMCXFAORecordInfo.
    /// </summary>
    public class CTickerPlantQMMCXFAOInfo : CGeneralMessage
    {
        public CTickerPlantQMMCXFAORecordInfo InfoFeedQMMCXFAORecordInfo;
        /// <summary>
        /// Starts at 0 and is never set here. Nothing in this class ties it to the length of
        /// m_nConditionMeetArray.
        /// </summary>
        public int m_nNoOfRecords;
        /// <summary>
        /// The constructor does not allocate this array, so it stays null until some caller assigns
        /// it. Index it only after checking for null.
        /// </summary>
        public short[] m_nConditionMeetArray;

        /// <summary>
        /// Each instance gets its own record, header and buffers, so two wrappers never share
        /// arrays. New .NET arrays are zero-filled, so unwritten bytes read as 0. If one instance
        /// is filled again, any bytes not overwritten keep their earlier values.
        /// </summary>
        public CTickerPlantQMMCXFAOInfo()
        {
            InfoFeedQMMCXFAORecordInfo = new CTickerPlantQMMCXFAORecordInfo();
            InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            InfoFeedQMMCXFAORecordInfo.m_btInstrument = new byte[7];
            InfoFeedQMMCXFAORecordInfo.m_btSymbol = new byte[16];
            InfoFeedQMMCXFAORecordInfo.m_btOptionType = new byte[3];
            // A byte field already defaults to 0x00, so this assignment leaves the value
            // unchanged. It only makes the starting market type explicit.
            InfoFeedQMMCXFAORecordInfo.m_btMarketType = 0x00;
            InfoFeedQMMCXFAORecordInfo.m_btMessage = new byte[129];
        }

        /// <summary>
        /// Reads through two references. If the record or its header has been replaced with null,
        /// this throws NullReferenceException rather than returning a default. The same holds for
        /// the other two overrides in this and every wrapper below.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }


    #endregion

    #region CTickerPlantQMBSEEQInfo

    /// <summary>
    /// Record for the BSE equity layout. A scrip is identified by id bytes, group-name bytes and an
    /// integer scrip code. The record has no market-type, expiry or strike fields.
    /// </summary>
    public class CTickerPlantQMBSEEQRecordInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btScripId;
        public byte[] m_btGroupName;
        /// <summary>
        /// Plain integer, so it needs no allocation and starts at 0.
        /// </summary>
        public int m_nScripCode;        
        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;
        public byte[] m_btMessage;
    }

    public class CTickerPlantQMBSEEQInfo : CGeneralMessage
    {
        public CTickerPlantQMBSEEQRecordInfo InfoFeedQMBSEEQRecordInfo;
        public int m_nNoOfRecords;
        public short[] m_nConditionMeetArray;

        /// <summary>
        /// Allocates 13 bytes for the scrip id, 3 for the group name and 129 for the message. The
        /// integer fields are left at zero.
        /// </summary>
        public CTickerPlantQMBSEEQInfo()
        {
            InfoFeedQMBSEEQRecordInfo = new CTickerPlantQMBSEEQRecordInfo();
            InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            InfoFeedQMBSEEQRecordInfo.m_btScripId = new byte[13];
            InfoFeedQMBSEEQRecordInfo.m_btGroupName = new byte[3];
            InfoFeedQMBSEEQRecordInfo.m_btMessage = new byte[129];
        }

        public override Int32 GetSegmentId()
        {
            return InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }

    #endregion

    #region CTickerPlantQMNSEEQInfo

    /// <summary>
    /// Record for the NSE equity layout. It has symbol and series buffers plus a byte market type.
    /// Its wrapper does not set that market type, so it keeps the default 0.
    /// </summary>
    public class CTickerPlantQMNSEEQRecordInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSymbol;
        public byte[] m_btSeries;
        public byte m_btMarketType;
        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;

        public byte[] m_btMessage;
    }

    public class CTickerPlantQMNSEEQInfo : CGeneralMessage
    {
        public CTickerPlantQMNSEEQRecordInfo InfoFeedQMNSEEQRecordInfo;
        public int m_nNoOfRecords;
        public short[] m_nConditionMeetArray;

        public CTickerPlantQMNSEEQInfo()
        {
            InfoFeedQMNSEEQRecordInfo = new CTickerPlantQMNSEEQRecordInfo();
            InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // The symbol buffer here is 11 bytes, shorter than the 16 used by the MCX FAO wrapper.
            // Text copied between these layouts must fit the smaller buffer.
            InfoFeedQMNSEEQRecordInfo.m_btSymbol = new byte[11];
            InfoFeedQMNSEEQRecordInfo.m_btSeries = new byte[3];
            InfoFeedQMNSEEQRecordInfo.m_btMessage = new byte[129];
        }

        public override Int32 GetSegmentId()
        {
            return InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }

    #endregion

    #region CTickerPlantQMNSEFAOInfo

    /// <summary>
    /// Record for the NSE FAO layout. It adds series, instrument and option-type buffers, a short
    /// contract type, and integer expiry and strike values, beside the common close, previous
    /// close, volume and open-interest fields.
    /// </summary>
    public class CTickerPlantQMNSEFAORecordInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSymbol;
        public byte[] m_btSeries;
        public byte[] m_btInstrument;
        public byte[] m_btOptionType;
        public byte m_btMarketType;
        /// <summary>
        /// Declared as short while the price fields are int. Code that assigns into it from a wider
        /// integer needs an explicit cast.
        /// </summary>
        public short m_nContractType;
        public int m_nExpiryDate;
        public int m_nStrikePrice;

        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;

        public byte[] m_btMessage;
    }

    public class CTickerPlantQMNSEFAOInfo : CGeneralMessage
    {
        public CTickerPlantQMNSEFAORecordInfo InfoFeedQMNSEFAORecordInfo;
        public int m_nNoOfRecords;
        public short[] m_nConditionMeetArray;

        /// <summary>
        /// Allocates four text buffers (11, 3, 7 and 3 bytes) and the 129-byte message. Contract
        /// type, expiry and strike stay zero until written.
        /// </summary>
        public CTickerPlantQMNSEFAOInfo()
        {
            InfoFeedQMNSEFAORecordInfo = new CTickerPlantQMNSEFAORecordInfo();
            InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            InfoFeedQMNSEFAORecordInfo.m_btSymbol = new byte[11];
            InfoFeedQMNSEFAORecordInfo.m_btSeries = new byte[3];
            InfoFeedQMNSEFAORecordInfo.m_btInstrument = new byte[7];
            InfoFeedQMNSEFAORecordInfo.m_btOptionType = new byte[3];
            InfoFeedQMNSEFAORecordInfo.m_btMarketType = 0x00;
            InfoFeedQMNSEFAORecordInfo.m_btMessage = new byte[129];
        }

        public override Int32 GetSegmentId()
        {
            return InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }

    #endregion

    #region CTickerPlantQMMCXSEFAOInfo

    /// <summary>
    /// Same field set as the MCX FAO record plus m_nContractType. Its wrapper allocates buffers of
    /// the same lengths (7, 16, 3 and 129).
    /// </summary>
    public class CTickerPlantQMMCXSEFAORecordInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSymbol;
        public byte[] m_btInstrument;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public int m_nExpiryDate;
        public byte m_btMarketType;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;
        public short m_nContractType;
        public byte[] m_btMessage;
    }
    
    /// <summary>
    /// Same shape as the MCXSEFAO record, but the two identifier fields are named
    /// m_nUniqueIdentifier and m_nUnderlyingUniqueIdentifier. Its wrapper also allocates different
    /// buffer lengths.
    /// </summary>
    public class CTickerPlantQMMCXSEDERRecordInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSymbol;
        public byte[] m_btInstrument;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public int m_nExpiryDate;
        public byte m_btMarketType;
        public int m_nUniqueIdentifier;
        public int m_nUnderlyingUniqueIdentifier;
        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;
        public short m_nContractType;
        public byte[] m_btMessage;
    }

    /// <summary>
    /// Equity record with symbol and series buffers. Unlike the other records in this file,
    /// m_btMarketType here is an Int16, not a byte.
    /// </summary>
    public class CTickerPlantQMMCXSEEQRecordInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSymbol;
        public byte[] m_btSeries;
        /// <summary>
        /// Typed Int16 despite the bt prefix. Copying it from a byte market type widens implicitly,
        /// but copying it into one needs a cast and can lose values above 255.
        /// </summary>
        public Int16 m_btMarketType;
        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;
        public byte[] m_btMessage;
    }

    /// <summary>
    /// Wrapper for one MCXSEFAO record. Apart from the record type, its fields and overrides match
    /// the other wrappers.
    /// </summary>
    public class CTickerPlantQMMCXSEFAOInfo : CGeneralMessage
    {
        public CTickerPlantQMMCXSEFAORecordInfo InfoFeedQMMCXSEFAORecordInfo;
        public int m_nNoOfRecords;
        public short[] m_nConditionMeetArray;

        /// <summary>
        /// Uses the same buffer lengths as the MCX FAO wrapper: instrument 7, symbol 16, option
        /// type 3, message 129.
        /// </summary>
        public CTickerPlantQMMCXSEFAOInfo()
        {
            InfoFeedQMMCXSEFAORecordInfo = new CTickerPlantQMMCXSEFAORecordInfo();
            InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

            InfoFeedQMMCXSEFAORecordInfo.m_btInstrument = new byte[7];
            InfoFeedQMMCXSEFAORecordInfo.m_btSymbol = new byte[16];
            InfoFeedQMMCXSEFAORecordInfo.m_btOptionType = new byte[3];
            InfoFeedQMMCXSEFAORecordInfo.m_btMarketType = 0x00;
            InfoFeedQMMCXSEFAORecordInfo.m_btMessage = new byte[129];
        }

        public override Int32 GetSegmentId()
        {
            return InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }

    /// <summary>
    /// Wrapper for one MCXSEDER record. Its overrides read the same three header fields as the
    /// others.
    /// </summary>
    public class CTickerPlantQMMCXSEDERInfo : CGeneralMessage
    {
        public CTickerPlantQMMCXSEDERRecordInfo InfoFeedQMMCXSEDERRecordInfo;
        public int m_nNoOfRecords;
        public short[] m_nConditionMeetArray;

        public CTickerPlantQMMCXSEDERInfo()
        {
            InfoFeedQMMCXSEDERRecordInfo = new CTickerPlantQMMCXSEDERRecordInfo();
            InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

            // Instrument is 11 bytes and symbol is 13 here, whereas the MCXSEFAO wrapper uses 7
            // and 16. Code moving data between these two records must not assume equal lengths.
            // For example, a 16-byte symbol will not fit the 13-byte buffer.
            InfoFeedQMMCXSEDERRecordInfo.m_btInstrument = new byte[11];
            InfoFeedQMMCXSEDERRecordInfo.m_btSymbol = new byte[13];
            InfoFeedQMMCXSEDERRecordInfo.m_btOptionType = new byte[3];
            InfoFeedQMMCXSEDERRecordInfo.m_btMarketType = 0x00;
            InfoFeedQMMCXSEDERRecordInfo.m_btMessage = new byte[129];
        }

        public override Int32 GetSegmentId()
        {
            return InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }

    /// <summary>
    /// Wrapper for one MCXSEEQ record. Its condition array is likewise null until assigned.
    /// </summary>
    public class CTickerPlantQMMCXSEEQInfo : CGeneralMessage
    {
        public CTickerPlantQMMCXSEEQRecordInfo InfoFeedQMMCXSEEQRecordInfo;
        public int m_nNoOfRecords;
        public short[] m_nConditionMeetArray;

        /// <summary>
        /// Allocates a 13-byte symbol and a 3-byte series. The Int16 market type is not set and
        /// stays 0.
        /// </summary>
        public CTickerPlantQMMCXSEEQInfo()
        {
            InfoFeedQMMCXSEEQRecordInfo = new CTickerPlantQMMCXSEEQRecordInfo();
            InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            InfoFeedQMMCXSEEQRecordInfo.m_btSymbol = new byte[13];
            InfoFeedQMMCXSEEQRecordInfo.m_btSeries = new byte[3];
            InfoFeedQMMCXSEEQRecordInfo.m_btMessage = new byte[129];
        }

        public override Int32 GetSegmentId()
        {
            return InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }


    #endregion

    #region CTickerPlantQMNCXFAOInfo

    /// <summary>
    /// Record for the NCX FAO layout. It has the same fields as the NSE FAO record except that it
    /// has no series buffer.
    /// </summary>
    public class CTickerPlantQMNCXFAORecordInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSymbol;
        public byte[] m_btInstrument;
        public byte[] m_btOptionType;
        public byte m_btMarketType;
        public short m_nContractType;
        public int m_nExpiryDate;
        public int m_nStrikePrice;

        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;

        public byte[] m_btMessage;
    }

    /// <summary>
    /// Wrapper for one NCX FAO record.
    /// </summary>
    public class CTickerPlantQMNCXFAOInfo : CGeneralMessage
    {
        public CTickerPlantQMNCXFAORecordInfo InfoFeedQMNCXFAORecordInfo;
        public int m_nNoOfRecords;
        public short[] m_nConditionMeetArray;

        /// <summary>
        /// The symbol buffer is 11 bytes here, against 16 in the MCX FAO wrapper. Instrument (7),
        /// option type (3) and message (129) match.
        /// </summary>
        public CTickerPlantQMNCXFAOInfo()
        {
            InfoFeedQMNCXFAORecordInfo = new CTickerPlantQMNCXFAORecordInfo();
            InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            InfoFeedQMNCXFAORecordInfo.m_btInstrument = new byte[7];
            InfoFeedQMNCXFAORecordInfo.m_btSymbol = new byte[11];
            InfoFeedQMNCXFAORecordInfo.m_btOptionType = new byte[3];
            InfoFeedQMNCXFAORecordInfo.m_btMarketType = 0x00;
            InfoFeedQMNCXFAORecordInfo.m_btMessage = new byte[129];
        }

        public override Int32 GetSegmentId()
        {
            return InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }


    #endregion

    #region CTickerPlantQMTPContributorsFOREXSpotInfo

    /// <summary>
    /// Record for contributed FOREX spot data. It holds source, exchange-symbol and
    /// composite-symbol buffers and the common price, volume and open-interest integers, with no
    /// market type or contract fields.
    /// </summary>
    public class CTickerPlantQMTPContributorsFOREXSpotRecordInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSource;
        public byte[] m_btExchangeSymbol;
        /// <summary>
        /// Allocated at 41 bytes, about twice the 21 used for source and exchange symbol. This is
        /// the longest text field in this record apart from the message.
        /// </summary>
        public byte[] m_btCompositeSymbol;

        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;

        public byte[] m_btMessage;
    }

    /// <summary>
    /// Wrapper for one FOREX spot record. It follows the same pattern: one owned record, a count
    /// and an unallocated condition array.
    /// </summary>
    public class CTickerPlantQMTPContributorsFOREXSpotInfo : CGeneralMessage
    {
        public CTickerPlantQMTPContributorsFOREXSpotRecordInfo InfoFeedQMTPContributorsFOREXSpotRecordInfo;
        public int m_nNoOfRecords;
        public short[] m_nConditionMeetArray;

        /// <summary>
        /// Allocates 21 bytes each for source and exchange symbol, 41 for the composite symbol and
        /// 129 for the message. The integer fields start at zero.
        /// </summary>
        public CTickerPlantQMTPContributorsFOREXSpotInfo()
        {
            InfoFeedQMTPContributorsFOREXSpotRecordInfo = new CTickerPlantQMTPContributorsFOREXSpotRecordInfo();
            InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btSource = new byte[21];
            InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btExchangeSymbol = new byte[21];
            InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btCompositeSymbol = new byte[41];
            InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btMessage = new byte[129];
        }

        public override Int32 GetSegmentId()
        {
            return InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }


    #endregion
    
    #region CTickerPlantQMNCDEXFAOInfo

    /// <summary>
    /// Record for the NCDEX FAO layout. Its field set and types match the NCX FAO record, so values
    /// can move between the two field by field.
    /// </summary>
    public class CTickerPlantQMNCDEXFAORecordInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public int m_nFTCode;

        public byte[] m_btSymbol;
        public byte[] m_btInstrument;
        public byte[] m_btOptionType;
        public byte m_btMarketType;
        public short m_nContractType;
        public int m_nExpiryDate;
        public int m_nStrikePrice;

        public int m_nClosePrice;
        public int m_nPreviousClosePrice;
        public int m_nVolume;
        public int m_nOpenInterest;

        public byte[] m_btMessage;
    }

    /// <summary>
    /// Wrapper for one NCDEX FAO record. Its overrides, like those of every wrapper here, read from
    /// the header its constructor creates.
    /// </summary>
    public class CTickerPlantQMNCDEXFAOInfo : CGeneralMessage
    {
        public CTickerPlantQMNCDEXFAORecordInfo InfoFeedQMNCDEXFAORecordInfo;
        public int m_nNoOfRecords;
        public short[] m_nConditionMeetArray;

        /// <summary>
        /// Buffer lengths match the NCX FAO wrapper: instrument 7, symbol 11, option type 3,
        /// message 129. The explicit 0x00 market type again equals the default.
        /// </summary>
        public CTickerPlantQMNCDEXFAOInfo()
        {
            InfoFeedQMNCDEXFAORecordInfo = new CTickerPlantQMNCDEXFAORecordInfo();
            InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            InfoFeedQMNCDEXFAORecordInfo.m_btInstrument = new byte[7];
            InfoFeedQMNCDEXFAORecordInfo.m_btSymbol = new byte[11];
            InfoFeedQMNCDEXFAORecordInfo.m_btOptionType = new byte[3];
            InfoFeedQMNCDEXFAORecordInfo.m_btMarketType = 0x00;
            InfoFeedQMNCDEXFAORecordInfo.m_btMessage = new byte[129];
        }

        public override Int32 GetSegmentId()
        {
            return InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override Int32 GetInstrumentType()
        {
            return InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            return InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }
    #endregion
}
