using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Level argument that the parts pass to CErrorLog.WriteLog, cast to short or not. WriteLog
    /// takes this argument to pick the log file and knows no levels, so every level writes to the
    /// application log (flag 1).
    /// </summary>
    public static class ErrorLevel
    {
        public const short Critical = 1;
        public const short ERROR = 1;
        public const short ERROR_LEVEL_DEBUG = 1;
        public const short EXCEPTION = 1;
        public const short Error = 1;
        public const short FATAL = 1;
        public const short FatalError = 1;
        public const short HIGH = 1;
        public const short High = 1;
        public const short INFORMATIONAL = 1;
        public const short LOW = 1;
        public const short Low = 1;
        public const short Medium = 1;
        public const short MinorError = 1;
        public const short NORMAL_ERROR = 1;
        public const short Normal = 1;
        public const short SEVERE = 1;
        public const short STATUS_LOG = 1;
        public const short Severe = 1;
    }
}
