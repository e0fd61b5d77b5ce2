/*
 * Defines fixed, byte-packed request layouts for a set of indicator scans, mostly in pairs. Each
 * pair has an outer broadcast request and an inner profile struct. The outer request holds a
 * shared header, a 16-byte user field, a tag, a record count and 50 inline profile slots, and the
 * profile holds the settings of one query. Sequential layout with Pack = 1 places fields in
 * declaration order with no padding, so each field's offset is the sum of the sizes before it and
 * the structs can be marshalled to and from raw buffers. Every profile here begins with the same
 * three shorts, but later fields with shared names sit at different offsets in different
 * indicators.
 */
using System;
using TickerPlant_Common;
using System.Runtime.InteropServices;

//------------- ADX ---------------

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// Outer ADX request. With a header of H bytes, UserId starts at H, MessageTag at H + 16,
    /// NoOfRecords at H + 18 and the profile array at H + 22. These offsets hold for every outer
    /// request in this file, because they all begin with the same four fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedADXCntrlBCastReqMsg
    {
        /// <summary>
        /// The header type comes from TickerPlant_Common. Its size H moves every later field, so
        /// changing it changes the byte layout of all these requests at once.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// ByValArray places the 16 bytes inline in the struct instead of as a pointer. The managed
        /// byte[] carries them as raw bytes, and no text encoding is applied here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        /// <summary>
        /// An int (4 bytes), unlike the short tag before it. Nothing in these structs ties its
        /// value to how many of the 50 slots are actually filled.
        /// </summary>
        public int NoOfRecords;
        /// <summary>
        /// A fixed 50-entry inline array, so the marshalled size is the same however few profiles
        /// are used. With 40-byte ADX profiles the array always takes 50 × 40 = 2000 bytes, for H +
        /// 2022 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedADXProfileReq[] ADXProfileReq;
    }
    /// <summary>
    /// One ADX query. Eight shorts take 16 bytes, then ADXValue and zPercent are 8-byte doubles at
    /// offsets 16 and 24, then four shorts follow, for 40 bytes in all. zPercent is a double here
    /// but a short in several other profiles, so values cannot be copied field-for-field between
    /// profiles without conversion.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedADXProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short MovingAvgType;
        public short StudyType;
        public short DataDurationPeriod;
        public short Period;
        public short ADXPeriod;
        public double ADXValue;
        public double zPercent;
        public short ConditionType;
        /// <summary>
        /// UniqueRequestNo is a short in every profile, so request numbers above 32767 do not fit.
        /// </summary>
        public short UniqueRequestNo;
        public short ContractType;
        public short NoOfBars;
    }
    //------------- AROON ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedAROONCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        /// <summary>
        /// The slots use tagInfoFeedQMAROONProfileReq, the only profile type in these requests
        /// whose name carries a QM prefix. The array still has 50 slots, as in the other requests.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedQMAROONProfileReq[] AROONProfileReq;
    }

    //------------- ATR ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedATRCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedATRProfileReq[] ATRProfileReq;
    }

    /// <summary>
    /// ATR query: fifteen shorts, 30 bytes, with no floating-point fields. BarConditionType, the
    /// last field at offset 28, appears only in this profile.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedATRProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short StudyType;
        public short DataDuarationPeriod;
        public short MovingAvgType;
        public short MovingAvgPeriod;
        public short MovingAvgFieldType;
        public short ATRPeriod;
        public short ZpercentOfPeriod;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NumberOfBars;
        public short BarConditionType;
    }

    //------------------- Bollinger Band ---------------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedBollingerCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedBollingerProfileReq[] BollingerProfileReq;
    }

    /// <summary>
    /// Bollinger query: fourteen shorts, 28 bytes. zPercent is a short at offset 20, after
    /// UniqueRequestNo, and OHLCFieldType at offset 24 is separate from FieldType at offset 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedBollingerProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short StudyType;
        public short DataDurationPeriod;
        public short Period;
        public short StandardDevPeriod;
        public short FieldType;
        public short ConditionType;
        public short UniqueRequestNo;
        public short zPercent;
        public short ContractType;
        public short OHLCFieldType;
        public short NoOfBars;
    }
    //------------- CCI ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedCCICntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedCCIProfileReq[] CCIProfileReq;
    }

    /// <summary>
    /// CCI query: fourteen shorts, 28 bytes. The two moving-average type fields are split by
    /// DataDurationPeriod at offset 8, with MovingAvgType1 at 6 and MovingAvgType2 at 10.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedCCIProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short MovingAvgType1;
        public short DataDurationPeriod;
        public short MovingAvgType2;
        public short Period;
        public short CCIPeriod;
        public short OverBoughtSold;
        public short zPercent;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NoOfBars;
    }

    //------------- CMF ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedCMFCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedCMFProfileReq[] CMFProfileReq;
    }

    /// <summary>
    /// CMF query: fifteen shorts, 30 bytes. ConditionType sits at offset 22 here but at 16 in
    /// Bollinger, so fields with shared names must be read through each struct and never by one
    /// common offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedCMFProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short StudyType;
        public short DataDuarationPeriod;
        public short MovingAvgType;
        public short MovingAvgPeriod;
        public short MovingAvgFieldType;
        public short CMFPeriod;
        public short LineValue;
        public short ZpercentOfPeriod;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NumberOfBars;
    }
    //------------- CMO ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedCMOCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedCMOProfileReq[] CMOProfileReq;
    }

    /// <summary>
    /// CMO query: seventeen shorts, 34 bytes. HighValue (offset 20) and LowValue (offset 22) are
    /// shorts, so only whole numbers from -32768 to 32767 can be carried.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedCMOProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short MovingAvgType1;
        public short DataDurationPeriod;
        public short MovingAvgType2;
        public short Period;
        public short FieldType;
        public short CMOPeriod;
        public short OverBoughtSold;
        public short HighValue;
        public short LowValue;
        public short zPercent;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NoOfBars;
    }
    //------------- DEMA ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedDEMACntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedDEMAProfileReq[] DEMAProfileReq;
    }
    /// <summary>
    /// DEMA query: sixteen shorts, 32 bytes. The settings numbered 1 and 2 sit side by side in
    /// pairs, for example Period1 at offset 12 and Period2 at 14, so filling them by position
    /// instead of by name swaps the two.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedDEMAProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short DEMAType1;
        public short DEMAType2;
        public short DataDurationPeriod;
        public short Period1;
        public short Period2;
        public short xOfPeriod1;
        public short xOfPeriod2;
        public short FieldType1;
        public short FieldType2;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NoOfBars;
    }
    //------------- Donchian ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedDonchianCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedDonchianProfileReq[] DonchianProfileReq;
    }

    /// <summary>
    /// Donchian query: thirteen shorts, 26 bytes. It has Bollinger's fields without
    /// StandardDevPeriod, so from FieldType onward each offset is 2 less than in Bollinger; for
    /// example, NoOfBars is at 24 here and at 26 there.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedDonchianProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short StudyType;
        public short DataDurationPeriod;
        public short Period;
        public short FieldType;
        public short ConditionType;
        public short UniqueRequestNo;
        public short zPercent;
        public short ContractType;
        public short OHLCFieldType;
        public short NoOfBars;
    }
    //------------- HV ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedHVCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedHVProfileReq[] HVProfileReq;
    }

    /// <summary>
    /// HV query: 32 bytes. AnnualizationFactor is a 4-byte int at offset 18. Pack = 1 leaves it
    /// unaligned instead of padding it to offset 20, so ZpercentOfPeriod follows at 22.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedHVProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short StudyType;
        public short DataDuarationPeriod;
        public short MovingAvgType;
        public short MovingAvgPeriod;
        public short MovingAvgFieldType;
        public short HVPeriod;
        public int AnnualizationFactor;
        public short ZpercentOfPeriod;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NumberOfBars;
    }
    //------------- Ichimoku ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedIchimokuCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedIchimokuProfileReq[] IchimokuProfileReq;
    }
    /// <summary>
    /// Ichimoku query: nineteen shorts, 38 bytes, the largest profile here made only of shorts.
    /// SATSPeriod and SAKSPeriod, at offsets 12 and 14, come between DataDuarationPeriod and
    /// Period1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedIchimokuProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short IchimokuType1;
        public short IchimokuType2;
        public short DataDuarationPeriod; //In case of Ichimoku user should specify data duration period
        public short SATSPeriod; //In case of Ichimoku user can override previous SATS
        public short SAKSPeriod; //In case of Ichimoku user can override previous SAKS
        public short Period1;
        public short Period2;
        public short xofPeriod1;
        public short xofPeriod2;
        public short FieldType1;
        public short FieldType2;
        public short ZpercentOfPeriod;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NoOfBars;
    }
    //------------- Keltner Channel----------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedKeltnerCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedKeltnerProfileReq[] KeltnerProfileReq;
    }
    /// <summary>
    /// Keltner query: 40 bytes, the same size as ADX. Value and zPercent are doubles at offsets 16
    /// and 24, while Factor just before them at offset 14 is a short and so holds only whole
    /// numbers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedKeltnerProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short StudyType;
        public short DataDurationPeriod;
        public short MovingAvgType;
        public short Period;
        public short Factor;
        public double Value;
        public double zPercent;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NoOfBars;
    }
    //------------- MACD ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedMACDCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMACDProfileReq[] MACDProfileReq;
    }
    /// <summary>
    /// MACD query: fourteen shorts, 28 bytes. LongTermPeriod comes before ShortTermPeriod, at
    /// offsets 10 and 12, so filling them by position instead of by name would swap the two.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedMACDProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short StudyType;
        public short DataDurationPeriod;
        public short LongTermPeriod;
        public short ShortTermPeriod;
        public short SignalPeriod;
        public short zPercent;
        public short FieldType;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NoOfBars;
    }
    //------------- Moving Average ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedMovAvgCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMovAvgProfileReq[] MovAvgProfileReq;
    }

    /// <summary>
    /// Moving-average query: eighteen shorts, 36 bytes. It has three periods and three field types
    /// but only two type fields and two xOfPeriod fields, so Period3 and FieldType3 have no third
    /// type or xOfPeriod beside them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedMovAvgProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short MovingAvgType1;
        public short MovingAvgType2;
        public short DataDurationPeriod;
        public short Period1;
        public short Period2;
        public short Period3;
        public short xOfPeriod1;
        public short xOfPeriod2;
        public short FieldType1;
        public short FieldType2;
        public short FieldType3;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
        public short NoOfBars;
    }
    //------------- NPriceScanner ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedNPriceScannerProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short StudyType;
        public short DataDuarationPeriod;
        public short Period1;
        public short Period2;
        public short FieldType1;
        public short FieldType2;
        public short Zpercent;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
    }
    //------------- OPM ---------------

    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedOPMCntrlBCastReqMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        public short MessageTag;
        public int NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedOPMProfileReq[] OPMProfileReq;
    }
    /// <summary>
    /// OPM query: eight shorts, 16 bytes, the smallest profile here. A full OPM outer request
    /// therefore takes H + 22 + 50 × 16 = H + 822 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct tagInfoFeedOPMProfileReq
    {
        public short QueryIndicator;
        public short RequestedSegmentId;
        public short RequestedInstrumentType;
        public short StudyType;
        public short DataDurationPeriod;
        public short ConditionType;
        public short UniqueRequestNo;
        public short ContractType;
    }

}
