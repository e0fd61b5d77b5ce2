/*
 * Defines fixed binary layouts for feed messages: a FOREX spot record with Int32 prices and
 * fixed-width byte buffers, and for each study kind a broadcast request message made of the shared
 * header, a 16-byte UserId, a tag, a record count and an inline array of 50 profile records of
 * that kind. Pack = 1 removes all padding, so each struct's marshalled size is exactly the sum of
 * its fields and declaration order is byte order; reordering or retyping a field changes the wire
 * layout. Arrays are copied as exactly SizeConst inline elements, and the byte buffers hold raw
 * bytes rather than strings.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// Marshalled size is the header plus 231 bytes: 4 for FTCode, 21 + 21 + 41 for the byte
    /// buffers, 16 for the four Int32 fields and 129 for Message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMTPContributorsFOREXSpotRecordInfo
    {
        /// <summary>
        /// Every struct here that starts with this header type has all later offsets shifted by its
        /// size, so changing the header changes all of these layouts.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// Holds raw bytes, not a string; marshalling copies exactly SizeConst elements inline, so
        /// any text must be encoded into these bytes by whoever fills them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public byte[] Source;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 41)]
        public byte[] CompositeSymbol;
        /// <summary>
        /// Prices are whole Int32 values; the layout carries no fractional part.
        /// </summary>
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 Volume;
        public Int32 OpenInterest;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 129)]
        public byte[] Message;
    }
    /// <summary>
    /// Size is the header plus 1622 bytes: 16 for UserId, 2 for MessageTag, 4 for NoOfRecords and
    /// 50 records of 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMVolumeCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
        public byte[] UserId;
        public Int16 MessageTag;
        /// <summary>
        /// Nothing in this type links NoOfRecords to the array; the array is always marshalled as
        /// 50 slots whatever the count says.
        /// </summary>
        public Int32 NoOfRecords;
        /// <summary>
        /// Marshalled as 50 inline copies of the record struct, so each byte added to the record
        /// grows the message by 50 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 50)]
        public tagInfoFeedQMVolumeProfileReq[] QMVolumeProfileReq;
    }

    /// <summary>
    /// 32 bytes with no padding: nine Int16 fields (18 bytes), zPercent at offset 18, then three
    /// Int16 fields at offsets 26, 28 and 30.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedQMVolumeProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 MovAvgTypeX;
        public Int16 MovAvgTypeY;
        public Int16 PeriodX;
        public Int16 PeriodY;
        public Int16 DataDurationPeriod;
        /// <summary>
        /// A double here, while the ROC, RSI, SuperTrend and TRIX records declare zPercent as
        /// Int16, so the same-named field has different widths across records.
        /// </summary>
        public double zPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
    }
    /// <summary>
    /// Same framing as the volume message; size is the header plus 22 + 50 × 36 = 1822 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedROCCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 50)]
        public tagInfoFeedROCProfileReq[] ROCProfileReq;
    }

    /// <summary>
    /// 36 bytes: nine Int16 fields, ROCValue as a double at offset 18, then five Int16 fields from
    /// offset 26.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedROCProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 MovingAvgType1;
        public Int16 MovingAvgType2;
        public Int16 DataDurationPeriod;
        public Int16 Period;
        public Int16 ROCPeriod;
        public Int16 ROCFieldType;
        public double ROCValue;
        public Int16 zPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NoOfBars;
    }

    /// <summary>
    /// Header plus 22 + 50 × 34 = 1722 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedRSICntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
        public byte[] UserId;
        public Int16 MessageTag;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 50)]
        public tagInfoFeedRSIProfileReq[] RSIProfileReq;
    }

    /// <summary>
    /// Seventeen Int16 fields and nothing else, so 34 bytes. DataDurationPeriod sits before
    /// MovingAvgType2 here, unlike the ROC record, so fields can't be matched across study records
    /// by position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedRSIProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 MovingAvgType1;
        public Int16 DataDurationPeriod;
        public Int16 MovingAvgType2;
        public Int16 Period;
        public Int16 FieldType;
        public Int16 RSIPeriod;
        public Int16 OverBoughtSold;
        public Int16 HighValue;
        public Int16 LowValue;
        public Int16 zPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NoOfBars;
    } 
    
    /// <summary>
    /// Header plus 22 + 50 × 36 = 1822 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedStochasticCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
        public byte[] UserId;
        public Int16 MessageTag; 
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 50)]
        public tagInfoFeedStochasticProfileReq[] StochasticProfileReq;
    }
    /// <summary>
    /// 36 bytes: ten Int16 fields, zPercent as a double at offset 20, then four Int16 fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedStochasticProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        public Int16 MovingAvgType;    
        public Int16 StochasticPeriod;  
        public Int16 SmoothPeriod;
        public Int16 Period;
        public Int16 OverBoughtSold;   
        public double zPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NoOfBars;
    }

    /// <summary>
    /// Header plus 22 + 50 × 32 = 1622 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct  tagInfoFeedSuperTrendCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
        public byte[] UserId;
        public Int16 MessageTag;		      
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 50)]
        public tagInfoFeedSuperTrendProfileReq[] SuperTrendProfileReq;
    }
    /// <summary>
    /// 32 bytes: six Int16 fields, Multiplier as a double at offset 12, then six Int16 fields
    /// starting with zPercent.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSuperTrendProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        public Int16 Period;
        public double Multiplier;
        public Int16 zPercent;
        public Int16 FieldType;
	    public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NoOfBars;
    }

    /// <summary>
    /// Header plus 22 + 50 × 36 = 1822 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct  tagInfoFeedSwingCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
        public byte[] UserId;
        public Int16 MessageTag ;		
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 50)]
        public tagInfoFeedSwingProfileReq[] SwingProfileReq;
    }
    /// <summary>
    /// 36 bytes: five Int16 fields, SwingPercent and zPercent as doubles at offsets 10 and 18, then
    /// five Int16 fields from offset 26.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSwingProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        public double SwingPercent;
        public double zPercent;		  
	    public Int16 FieldType;
	    public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NoOfBars;
    }
    /// <summary>
    /// Header plus 22 + 50 × 32 = 1622 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct  tagInfoFeedTEMACntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
        public byte[] UserId;
        public Int16 MessageTag;		
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 50)]
        public tagInfoFeedTEMAProfileReq[] TEMAProfileReq;
    }
    /// <summary>
    /// Sixteen Int16 fields, 32 bytes, with two parallel sets of types, periods, xOfPeriod values
    /// and field types ahead of the trailing fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTEMAProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 TEMAType1;
        public Int16 TEMAType2; 
        public Int16 DataDurationPeriod; 
        public Int16 Period1;
        public Int16 Period2;
        public Int16 xOfPeriod1;
        public Int16 xOfPeriod2;
        public Int16 FieldType1;
        public Int16 FieldType2;
	    public Int16 ConditionType;
        public Int16 UniqueRequestNo; 
        public Int16 ContractType;
        public Int16 NoOfBars;
    }

    /// <summary>
    /// Header plus 22 + 50 × 36 = 1822 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTRIXCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
        public byte[] UserId;
        public Int16 MessageTag;	      
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 50)]
        public tagInfoFeedTRIXProfileReq[] TRIXProfileReq;
    }
    /// <summary>
    /// 36 bytes: nine Int16 fields, TRIXValue as a double at offset 18, then five Int16 fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTRIXProfileReq
    {
        public Int16 QueryIndicator; 	
        public Int16 RequestedSegmentId;
        public Int16 RequestedInstrumentType;
        public Int16 MovingAvgType1;
        public Int16 DataDurationPeriod;
        public Int16 MovingAvgType2;
        public Int16 Period;
        public Int16 TRIXFieldType;
        public Int16 TRIXPeriod;
        public double TRIXValue;
        public Int16 zPercent;
	    public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NoOfBars;
    }

    /// <summary>
    /// Header plus 22 + 50 × 34 = 1722 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedWilliamsCntrlBCastReqMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 16)]
        public byte[] UserId;
        public Int16 MessageTag;		
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 50)]
        public tagInfoFeedWilliamsProfileReq[] WilliamsProfileReq;
    }
    /// <summary>
    /// 34 bytes: nine Int16 fields, zPercent as a double at offset 18, then four Int16 fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedWilliamsProfileReq
    {
        public Int16 QueryIndicator;
        public Int16 RequestedSegmentId;   
        public Int16 RequestedInstrumentType;
        public Int16 StudyType;
        public Int16 DataDurationPeriod;
        public Int16 MovAvgType;    
        public Int16 Period;
        public Int16 WilliamsPeriod;
        public Int16 OverBoughtSold;   
        public double zPercent;
        public Int16 ConditionType;
        public Int16 UniqueRequestNo;
        public Int16 ContractType;
        public Int16 NoOfBars;
    }
}
