namespace TickerPlant_UI
{
    // Log flags that the bond and rate calculator windows hand to CErrorLog.WriteLog under
    // these names, cast or not: each is 3, the UI error log (UIErrorLog.log), where the UI's windows log.

    public static class eLogLevel
    {
        public const short eMedium = 3;
        public const short LOG_FATAL = 3;
        public const short LOG_MAX = 3;
        public const short LOG_HIGH = 3;
        // The EQ pivot point report's names for the same flag.
        public const short LOW = 3;
        public const short DEBUG = 3;
        public const short HIGH = 3;
    }

    // The stock trend's name for the same flag.
    public static class MESSAGE_TYPE
    {
        public const short ERROR = 3;
    }

    // The research report's names for the same flag.
    public static class freeze
    {
        public const short CONSTANT_EXTREAM = 3;
        public const short CONSTANT_LOW = 3;
    }

    public static class eLogType
    {
        public const short L_ERROR_LOG_TYPE = 3;
        public const short LOG_EXCEPTION = 3;        public const short CARE_FOR_ATTENTION = 3;
    }

    public static class enumExceptionMsgTypes
    {
        public const short NORMAL = 3;
    }

    public static class enumErrorLevel
    {
        public const short HIGH = 3;
        public const short RELEASE = 3;
        public const short ERROR = 3;
        public const short INFORMATION = 3;
    }

    public static class CCommonErrorCodes
    {
        public const short ERROR_GENERAL = 3;
    }

    public static class ETPApplMsgLogLevel
    {
        public const short eTP_MSG_LEVEL_MAJOR = 3;
    }

    public static class enumErrorType
    {
        public const short GENERAL = 3;
    }

    public static class CERROR_LEVEL
    {
        public const short LEVEL_CRITICAL = 3;
    }

    public static class enmTTLog
    {
        public const short Exception = 3;
    }

    public static class ErrorLogMessageType
    {
        public const short PROCESSERROR = 3;
    }

    public static class EnumSeverity
    {
        public const short EXCEPTION = 3;
    }

    public static class ERROR_LEVELS
    {
        public const short Error = 3;
    }

    public static class LogPriorityTypes
    {
        public const short Error = 3;
    }

    public static class EnumErrLvl
    {
        public const short TP_PRO_ERR_LEVEL_ERR = 3;
    }

    public static class EN_ERROR_SEVERITY
    {
        public const short SEVERITY_MAJOR = 3;
    }

    public static class ENUM_ERROR_SEVERITY
    {
        public const short ERROR_CONTINUE = 3;
        public const short ENUM_ERROR_MAJOR = 3;
    }

    public static class TWEnums
    {
        public const short pwGeneralErr = 3;
    }

    public static class CRunTypes
    {
        public const short LOG_FILE = 3;
    }

    // The commodity and LME windows' names for the same flag.
    public static class LogType
    {
        public const short APPLICATION_LOG = 3;
        // The scrip watch's name for the same flag.
        public const short ErrorLog = 3;
    }

    // The market watch's names for the same flag.
    public static class ErrorTypes
    {
        public const short WARNING = 3;
        public const short NORMAL = 3;
    }

    public static class CErrorType
    {
        public const short Error = 3;
        // The market watch logs its failures as CErrorType.Critical.
        public const short Critical = 3;
        public const short In_Valid_Data = 3;
        public const short Information = 3;
        // The scrip watch logs its data set failures as CErrorType.FatalError.
        public const short FatalError = 3;
        // The news buzz (010) logs its failures as CErrorType.ERROR and its traces as CErrorType.TRACE.
        public const short ERROR = 3;
        public const short TRACE = 3;
        // The performance chart (032) logs its failures as CErrorType.eERROR and eEXCEPTION.
        public const short eERROR = 3;
        public const short eEXCEPTION = 3;
    }

    // The scrip watch's names for the same flag.
    public static class CTPSysErrors
    {
        public const short EXCEPTION_ERROR = 3;
    }

    public static class eLOGGER_CATEGORY
    {
        public const short ERROR = 3;
    }

    public static class eMessageType
    {
        public const short GENERAL_1 = 3;
        public const short INFORMATIONAL = 3;
    }

    public static class ErrorLogger
    {
        public static class LogLevel
        {
            public const short Exception = 3;
        }
    }

    public static class Enumerations
    {
        public static class ErrorLevel
        {
            public const short Error = 3;
        }
    }

    public static class CEConstants
    {
        public static class eErrorType
        {
            public const short Severe = 3;
        }
    }

    // The mutual-fund windows' (003 TorveZo) names for the same flag.
    public static class Severity
    {
        public const short Exception = 3;
        // the parity calculator's name for it
        public const short Trace = 3;
    }

    public static class enuErrorStatus
    {
        public const short ERROR = 3;
    }

    public static class eUILogEnumList
    {
        public const short LOG_FILE_ERROR = 3;
        public const short LOG_FILE_CONDITIONAL = 3;
    }

    public static class enError
    {
        public const short ERROR_E = 3;
    }

    // The option strategy windows' (CFrmOptionStrategy and CFrmOptionStrategyDetails) names for the same flag.
    public static class eErrorType
    {
        public const short ERRORLOGTYPE_NEW = 3;
        // the WPI window's (052) chart keys
        public const short ERROR_3 = 3;
    }

    public static class CErrorLogDescriptor
    {
        public const short ERROR = 3;
    }

    public static class eLEVEL
    {
        public const short FORMAT = 3;
    }

    public static class ExceptionLogLevel
    {
        public const short INFO = 3;
    }

    // The portfolio market eye's (CFrmProfileBasedMarketEye) names for the same flag.
    public static class EnumMessageType
    {
        public const short MSGTYPE_ERROR = 3;
        // 005's benchmark rates window's names for the same flag.
        public const short eMTERROR = 3;
        public const short eMTINFO = 3;
    }

    public static class EErrorType
    {
        public const short ERROR = 3;
        // the WPI window's (052) filter criteria
        public const short ERR_FATALERROR = 3;
    }
}
