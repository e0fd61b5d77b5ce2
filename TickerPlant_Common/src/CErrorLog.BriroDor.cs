using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flags the main program (046) hands to WriteLog under its own names: all go to the application log (flag 1,
    /// AppErrorLog), as its other catches write.
    /// </summary>
    public partial class CErrorLog
    {
        public const int LOG_ERROR = 1;
        public const int LOG = 1;
        public const int LEVEL_TYPE_USER = 1;
        public enum ERRORLEVEL
        {
            INFORMATION = 1
        }
        public const int LOG_TYPE_INFO = 1;
        public const int LOG_FATAL = 1;
        public const int ERROR = 1;
        public const int CONST_ERRORLOGFILE_ERROR = 1;
        public static class eErrorLogTypes
        {
            public const int CONSOLE = 1;
        }
        public const int LOG_IMPACT_LEVEL_MINOR = 1;
        public static class LOG_TYPES
        {
            public const int FILE = 1;
        }
        public const int LOG_LEVEL_SUCCESS = 1;
        public const int ERROR_LOG_LOW_LEVEL = 1;
        public enum ErrorTypes
        {
            INFO_LOG_LEVEL = 1,
            ERROR_LOG_LEVEL = 1
        }
        public enum ERRORLOGLEVELS
        {
            ERRLEVEL_ERROR = 1
        }
        public enum enuErrorLevel
        {
            ERROR = 1
        }
        public const int ERRORLOG = 1;
        public const int S_LOG_ERROR = 1;
        public enum enumErrorLevel
        {
            High = 1
        }
        public const int S_LOG_EVENT = 1;
        public enum enuErrorType
        {
            Warning = 1
        }
        public enum ELOG_LEVELS
        {
            eINFO = 1
        }
        public static class LOGSEVERITY
        {
            public const int ERROR = 1;
        }
        public static class enumErrorLocale
        {
            public const int FIRST_LOCATION = 1;
        }
        public static class ERRORLOG_OPTIONS
        {
            public const int eOPTION_INFO = 1;
        }
        public enum LOG_SEVERITY
        {
            LOG_SEVERITY_ERROR = 1
        }
        public enum enmErrorInformation
        {
            ERROR_STOP = 1
        }
        public static class LOG_MESSAGE_TYPE
        {
            public const int ERROR_FLAG = 1;
        }
        public const int LOG_LEVEL_CRITICAL = 1;
    }
}
namespace TickerPlant_Common
{
    public partial class CErrorLog
    {
        /// <summary>
        /// WriteLog with the log flag given as one of the log enums (CErrorLog.enumERROR_TYPE.MISC_ERROR ...), as the main
        /// program (046) hands them without a cast: the enum's number is the flag.
        /// </summary>
        public static void WriteLog(string f_strFileName, string f_strMethodName, string f_strError, Enum f_enLogFlag)
        {
            WriteLog(f_strFileName, f_strMethodName, f_strError, Convert.ToInt16(f_enLogFlag));
        }
    }
}
