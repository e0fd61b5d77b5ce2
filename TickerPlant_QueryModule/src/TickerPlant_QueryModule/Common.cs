/*
 * Declares the fixed binary layouts the query module marshals for the info feed: request messages
 * that carry study profiles, and per-segment result blocks. Each request message holds a shared
 * message header, a 16-byte user id, an Int16 tag, an Int32 record count and an inline block of 50
 * profile-request entries. Each result block pairs one segment-specific record with an Int32 count
 * and a 5000-entry Int16 array. Every struct uses sequential layout with Pack = 1, so declaration
 * order and field widths fix the byte offsets exactly, with no padding. The types hold data only
 * and have no methods.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_TPContributors;

namespace TickerPlant_QueryModule
{
    #region Global Structures

    /// <summary>
    /// PVT request message. Its members follow the same order and types as every other request
    /// message here, so code that handles one request message can handle the others the same way.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPVTCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// UserId is a fixed 16-byte inline buffer. Any user name must be encoded and fitted into
        /// exactly these bytes; it is not a managed string.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;

        /// <summary>
        /// The 50 profile entries are stored inline. After unmarshalling, the array always has 50
        /// elements, so its Length does not show how many entries are in use.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedPVTProfileReq[] PVTProfileReq;
    }

    /// <summary>
    /// One PVT study request. With Pack = 1 it takes 26 bytes: six Int16 fields (12 bytes), then
    /// the double at offset 12, then three Int16 fields (6 bytes). The 50-entry block in the
    /// request message therefore takes 1300 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPVTProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        public Int16 NoOfBars;
        /// <summary>
        /// Because Pack = 1 is set, this double sits at offset 12, which is not a multiple of 8. It
        /// is packed tightly against the Int16 fields before it.
        /// </summary>
        public double zPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
    }

    /// <summary>
    /// Parabolic SAR request message. Only the element type of the profile array differs from the
    /// other request messages.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedParabolicSARCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedParabolicSARProfileReq[] ParabolicSARProfileReq;
    }

    /// <summary>
    /// One Parabolic SAR request: five Int16 fields (10 bytes), three doubles (24 bytes), then six
    /// Int16 fields (12 bytes), for 46 bytes in total. Code that builds this entry must keep this
    /// order, because each field's offset depends on it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedParabolicSARProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        /// <summary>
        /// MinAcc, AccStep and MaxAcc are three adjacent doubles at offsets 10, 18 and 26.
        /// </summary>
        public double MinAcc;
        public double AccStep;
        public double MaxAcc;
        /// <summary>
        /// Here zPercent is an Int16 (2 bytes), not a double as in the other profile requests. A
        /// shared double value has to be converted before it is stored here, and any fraction is
        /// lost.
        /// </summary>
        public Int16 zPercent;
        public Int16 FieldType;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NoOfBars;
    }

    /// <summary>
    /// Pivot point request message, built the same way as the other request messages.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPivotPointCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedPivotPointProfileReq[] PivotPointProfileReq;
    }

    /// <summary>
    /// One pivot point request: seven Int16 fields (14 bytes), a double and three Int16 fields, for
    /// 28 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPivotPointProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        public Int16 FormulaType;
        public Int16 FieldType;
        /// <summary>
        /// zPercent starts at offset 14 because FormulaType and FieldType come before it. The other
        /// profile layouts put it at a different offset.
        /// </summary>
        public double zPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
    }

    /// <summary>
    /// Power blaster request message. The profile array holds 50 elements of 16 bytes each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPowerBlasterCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedPowerBlasterProfileReq[] PowerBlasterProfileReq;
    }

    /// <summary>
    /// One power blaster request, made only of eight Int16 fields (16 bytes). It has no percentage
    /// and no bar count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPowerBlasterProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
    }

    /// <summary>
    /// Power trade request message, with the same header, user id, tag and count layout as the
    /// other requests.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPowerTradeCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedPowerTradeProfileReq[] PowerTradeProfileReq;
    }

    /// <summary>
    /// One power trade request: five Int16 fields, a double at offset 10 and four Int16 fields, 26
    /// bytes in total. NumberOfBars comes last here, whereas in the PVT request NoOfBars comes
    /// before the double.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPowerTradeProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDuarationPeriod;
        /// <summary>
        /// ZPercent is a double here, as in the PVT and pivot point requests. Its capital Z is only
        /// a difference in the name, not in the layout.
        /// </summary>
        public double ZPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NumberOfBars;
    }

    /// <summary>
    /// Price query request message, carrying 50 inline price query profiles.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPriceQueryCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedPriceQueryProfileReq[] PriceQueryProfileReq;
    }

    /// <summary>
    /// One price query request: ten Int16 fields (20 bytes), two doubles (16 bytes) and
    /// ContractType last, 38 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPriceQueryProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        public Int16 Period;
        public Int16 Period2;
        public Int16 FieldType;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        /// <summary>
        /// zPercent and Xpercent are adjacent doubles at offsets 20 and 28. ContractType follows
        /// them at offset 36.
        /// </summary>
        public double zPercent;
        public double Xpercent;
        public Int16 ContractType;
    }

    /// <summary>
    /// Price scanner request message. Although its array field is named PriceQueryProfileReq, its
    /// element type is tagInfoFeedNPriceScannerProfileReq, so that type's layout sets the entry
    /// size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedPriceScannerQueryCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedNPriceScannerProfileReq[] PriceQueryProfileReq;
    }

    /// <summary>
    /// One AROON profile request: nine Int16 fields (18 bytes), a double and four Int16 fields, 34
    /// bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMAROONProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        /// <summary>
        /// MovingAvgType comes before StudyType here, so StudyType sits at offset 8 instead of
        /// offset 6 as in the other profile requests.
        /// </summary>
        public Int16 MovingAvgType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        public Int16 MovAvgPeriod;
        public Int16 AROONPeriod;
        public Int16 Value;
        public double zPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NoOfBars;
    }

    /// <summary>
    /// Result block that wraps one record together with a count and the condition array. The record
    /// comes first, so the count's offset depends on the record's size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMBSEEQInfo
    {
        public tagInfoFeedQMBSEEQRecordInfo InfoFeedQMBSEEQRecordInfo;
        public Int32 NoOfRecords;

        /// <summary>
        /// The condition array always unmarshals to 5000 Int16 entries, so its Length does not tell
        /// how many entries are meaningful.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }

    /// <summary>
    /// Record with 169 bytes after the message header: FTCode (4), ScripId (13), GroupName (3),
    /// ScripCode (4), four Int32 market values (16) and a 129-byte Message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMBSEEQRecordInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// ScripId and GroupName are raw fixed-width byte buffers. They must be decoded and trimmed
        /// by the caller and are not null-terminated by the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] GroupName;
        public Int32 ScripCode;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;

        /// <summary>
        /// Message is a fixed 129-byte inline buffer at the end of every record layout here that
        /// shows its fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }

    /// <summary>
    /// Result block for the record type that follows. Its shape is the same as the other result
    /// blocks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMMCXFAOInfo
    {
        public tagInfoFeedQMMCXFAORecordInfo InfoFeedQMMCXFAORecordInfo;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }

    /// <summary>
    /// Record with 192 bytes after the header. It holds four fixed text buffers' worth of
    /// identifiers (Symbol 16, Instrument 7, OptionType 3) around StrikePrice, then expiry, market
    /// type, two identifiers and the four market values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMMCXFAORecordInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 ExpiryDate;
        /// <summary>
        /// MarketType is a single byte, so the InstrumentIdentifier field after it starts at an odd
        /// offset.
        /// </summary>
        public byte MarketType;
        public Int32 InstrumentIdentifier;
        public Int32 IdentifierOfTheUnderlying;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }

    /// <summary>
    /// Result block for the derivatives record that follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMMCXSEDERInfo
    {
        public tagInfoFeedQMMCXSEDERRecordInfo InfoFeedQMMCXSEDERRecordInfo;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }

    /// <summary>
    /// Record with 194 bytes after the header. Symbol is 13 bytes and Instrument is 11 bytes, which
    /// differ from the 16- and 7-byte widths in tagInfoFeedQMMCXFAORecordInfo, so the two layouts
    /// cannot be used in place of each other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMMCXSEDERRecordInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 ExpiryDate;
        public Int32 UniqueIdentifier;
        public Int32 UnderlyingUniqueIdentifier;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;
        /// <summary>
        /// ContractType is placed after the market values here. In the NCDEX and NCX records it
        /// comes before ExpiryDate.
        /// </summary>
        public Int16 ContractType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }

    /// <summary>
    /// Result block for the equity record that follows. Its record field is named
    /// InfoFeedQMMCXSEQERecordInfo, and code must use that exact spelling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMMCXSEEQInfo
    {
        public tagInfoFeedQMMCXSEEQRecordInfo InfoFeedQMMCXSEQERecordInfo;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }

    /// <summary>
    /// Record with 167 bytes after the header: FTCode, Symbol (13), Series (3), an Int16
    /// MarketType, the four market values and Message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMMCXSEEQRecordInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;
        /// <summary>
        /// MarketType is an Int16 here, while tagInfoFeedQMNSEEQRecordInfo uses a single byte.
        /// Values copied between the two records must be converted.
        /// </summary>
        public Int16 MarketType;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }

    /// <summary>
    /// Result block for the futures and options record that follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMMCXSEFAOInfo
    {
        public tagInfoFeedQMMCXSEFAORecordInfo InfoFeedQMMCXSEFAORecordInfo;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }

    /// <summary>
    /// Same fields and order as tagInfoFeedQMMCXFAORecordInfo, plus a trailing Int16 ContractType
    /// just before Message. That makes it 194 bytes after the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMMCXSEFAORecordInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 ExpiryDate;
        public byte MarketType;
        public Int32 InstrumentIdentifier;
        public Int32 IdentifierOfTheUnderlying;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;
        public Int16 ContractType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }

    /// <summary>
    /// Result block for the futures and options record that follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMNCDEXFAOInfo
    {
        public tagInfoFeedQMNCDEXFAORecordInfo InfoFeedQMNCDEXFAORecordInfo;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }

    /// <summary>
    /// Record with an 11-byte Symbol and a 7-byte Instrument. Its total after the header is
    /// 4+11+7+4+3+2+4+1+16+129 = 181 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMNCDEXFAORecordInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// ContractType comes between OptionType and ExpiryDate here. In
        /// tagInfoFeedQMNCXFAORecordInfo it comes after MarketType, and StrikePrice is placed after
        /// ExpiryDate.
        /// </summary>
        public Int16 ContractType;
        public Int32 ExpiryDate;
        public byte MarketType;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }

    /// <summary>
    /// Result block for the futures and options record that follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMNCXFAOInfo
    {
        public tagInfoFeedQMNCXFAORecordInfo InfoFeedQMNCXFAORecordInfo;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }

    /// <summary>
    /// Record with the same widths as tagInfoFeedQMNCDEXFAORecordInfo, 181 bytes after the header,
    /// but in a different order. All three text buffers come first, then MarketType, ContractType,
    /// ExpiryDate and StrikePrice.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMNCXFAORecordInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// Declaration order is what places MarketType directly after OptionType. Changing the
        /// order to match the NCDEX record would shift every later offset.
        /// </summary>
        public byte MarketType;
        public Int16 ContractType;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }

    /// <summary>
    /// Result block for the equity record that follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMNSEEQInfo
    {
        public tagInfoFeedQMNSEEQRecordInfo InfoFeedQMNSEEQRecordInfo;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }

    /// <summary>
    /// Record with 164 bytes after the header: FTCode (4), Symbol (11), Series (3), a byte
    /// MarketType (1), four Int32 values (16) and Message (129).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMNSEEQRecordInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;
        /// <summary>
        /// This single-byte MarketType places ClosePrice at an odd offset, which is allowed only
        /// because of Pack = 1.
        /// </summary>
        public byte MarketType;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }

    /// <summary>
    /// Result block for the futures and options record that follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMNSEFAOInfo
    {
        public tagInfoFeedQMNSEFAORecordInfo InfoFeedQMNSEFAORecordInfo;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }

    /// <summary>
    /// Record with four text buffers (Symbol 11, Series 3, Instrument 7, OptionType 3). Its size
    /// after the header is 4+11+3+7+3+1+2+4+4+16+129 = 184 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMNSEFAORecordInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public byte MarketType;
        public Int16 ContractType;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;
    }

    /// <summary>
    /// Request message for the QMOI study, laid out like the other request messages.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMOICntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedQMOIProfileReq[] QMOIProfileReq;
    }

    /// <summary>
    /// One QMOI request: nine Int16 fields (18 bytes), a double and three Int16 fields, 32 bytes in
    /// total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMOIProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        /// <summary>
        /// The X and Y pairs come as both moving-average types first and then both periods, not as
        /// X type, X period, Y type, Y period.
        /// </summary>
        public Int16 MovAvgTypeX;
        public Int16 MovAvgTypeY;
        public Int16 PeriodX;
        public Int16 PeriodY;
        public Int16 DataDurationPeriod;
        public double zPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
    }

    /// <summary>
    /// Result block whose record type is tagInfoFeedQMTPContributorsFOREXSpotRecordInfo. The count
    /// and the 5000-entry condition array follow it, as in the other result blocks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMTPContributorsFOREXSpotInfo
    {
        public tagInfoFeedQMTPContributorsFOREXSpotRecordInfo InfoFeedQMTPContributorsFOREXSpotRecordInfo;
        public Int32 NoOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000, ArraySubType = UnmanagedType.U1)]
        public Int16[] ConditionMeetArray;
    }
    #endregion Global Structures
}
