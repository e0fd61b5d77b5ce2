using System;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Segment ids, instrument types, message codes and log flags the NSE stores name. NSE is
    /// segment 4; its instrument types are equities 1, F&amp;O 2, WDM 4, corporate bonds 5,
    /// debt 6, F&amp;O spreads 8 (the numbers the stores key their records under). The log flags
    /// select the application log (flag 1) of CErrorLog.WriteLog.
    /// </summary>
    public enum CTickerPlantSegmentId { NSE = 4 }

    public enum CTickerPlantInstrumentType { FAO = 2, DEBT = 6 }

    public enum enSegmentId { DEBT = 4 }

    public enum enumExchangeSegmentId { NSEDebt = 4 }

    public enum enumTickerPlantExchangeSegmentId { NSECDS = 4 }

    public enum enumTickerPlantNSEBOND { CORPBOND = 5 }

    public enum enumNSE_Debt_BondType { CORPORATE = 5 }

    public enum NSE_Segment { INT_SEGMENT_CM = 4 }

    public enum NSE_InstrumentType { INT_INSTTYPE_EQUITIES = 1 }

    /// <summary>
    /// Message codes of the NSE index messages: the index broadcasts report 2 (as
    /// CTickerPlantNSEEQIndicesInfo and CTickerPlantNSEEQIndexInformation do), the index
    /// additional info 3.
    /// </summary>
    public enum NSE_MsgType
    {
        GENERIC_INDICES_BCAST = 2,
        MULTIPLE_INDICES_BCAST = 2,
        INT_MSGTYPE_INDEXADDITIONAL = 3
    }

    public enum e_TICKERPLANT_SEGMENT_ID { TICKERPLANT_SEGMENT_NSE_EQUITIES = 4 }

    public enum e_TICKERPLANT_NSEEQ_INSTRUMENT_TYPE { TICKERPLANT_NSEEQ_INSTRUMENT_TYPE_EQT = 1 }

    public enum e_TICKERPLANT_NSEEQ_EQT_MSGCODE { TICKERPLANT_NSEEQ_EQT_MSGCODE_TOUCHLINE_UPDATE = 1 }

    /// <summary>
    /// Message code the debt additional info carries (CTickerPlantNSEDEBTAdditional reports 1).
    /// </summary>
    public enum CTickerPlantNSEEventId { NSE_DEBT_ADDITIONAL_INFO = 1 }

    /// <summary>
    /// Buffer sizes of the equity touchline: each text field's width plus one byte.
    /// </summary>
    public enum e_CLIENT_CONSTANTS
    {
        SIZEOF_SYMBOL = 11,
        SIZEOF_SERIES = 3,
        SIZEOF_ISIN = 21,
        SIZEOF_SECURITYDESC = 26,
        SIZEOF_FINAL_TERMINATION_DESC = 100,
        SIZEOF_CREDIT_RATING_DESC = 12,
        SIZEOF_MSG_VERSION = 12
    }

    /// <summary>
    /// Exchange and segment handed to CCommonFunctions.IsUserPrivilegesAllowed: NSE (4) and its
    /// cash (1) and equity futures (2) instrument types.
    /// </summary>
    public static class INDIAN_EXCHANGES { public const Int32 NSE = 4; }

    public static class TPSEGMENT_NSE
    {
        public const Int32 EQ = 1;
        public const Int32 EQ_FUT = 2;
    }

    public enum ERequestorType { Etypelivemktdata = 1, ETypeChart = 1 }

    public enum CTickerPlantLogLevel { FATAL = 1 }

    public enum enErrorLevel { ExceptionErr = 1 }

    public enum ENUM_ERRORTYPE { ERROR_TYPE_CONTINUE = 1 }

    public enum enumErrorCode { eCouldNotAccessFile = 1 }

    public static class TORRORIX
    {
        public static class LogLevel
        {
            public const Int16 ERROR = 1;
        }
    }
}
