using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flag handed (as short) to CErrorLog.WriteLog as LogLevel.X; WriteLog takes the flag to
    /// pick the log file, so both go to the application log (flag 1).
    /// </summary>
    public enum LogLevel
    {
        ERROR = 1,
        INFO = 1,
        LOG_INFORMATIONAL = 1,
        LOG_ERROR = 1,
        LOG_DEBUG = 1,
        LOG_WARNING = 1
    }
}
