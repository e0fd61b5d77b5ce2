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
        LOG_WARNING = 1,
        ApplicationLogLevel2 = 1,
        PROGRAM_ERROR = 1,
        PROGRAM_WARNING = 1,
        // the WPI window's (052) FDI reports
        ERR = 1,
        // the main program's (046) name
        MINOR = 1
    }

    /// <summary>
    /// Log flag handed (through Convert.ToInt16) to CErrorLog.WriteLog as TickerPlant_Common.LogType.X by the market
    /// watch (031): the UI log (flag 3).
    /// </summary>
    public enum LogType
    {
        ERRORLOG = 3,
        // the main program's (046) names: the application log (1)
        DEBUG_LOG = 1,
        SHOW_ALL = 1
    }

    /// <summary>
    /// Log flag handed (as short) to CErrorLog.WriteLog as enumLogType.X; CRITICAL is the MCX-SX
    /// FAO touchline store's, the MCX-SX log (flag 17).
    /// </summary>
    public enum enumLogType
    {
        CRITICAL = 17,
        // the FWD rate calculator's live-update errors: the UI log (flag 3)
        TYPE_ERROR = 3,
        // 005's LIBOR report: its failures to the UI log (3), its notes to the application log (1)
        Error = 3,
        Info = 1
    }

    /// <summary>
    /// Log flag handed to CErrorLog.WriteLog as CErrorSeverity.X; MEDIUM_SEVERITY is the MCX-SX
    /// derivative scrip store's, the MCX-SX log (flag 17).
    /// </summary>
    public class CErrorSeverity
    {
        public const short MEDIUM_SEVERITY = 17;
        public const short SeverityLevel1 = 1;
        public const short SeverityLevel3 = 1;
    }

    /// <summary>
    /// Log flags handed (uncast) to CErrorLog.WriteLog as LogLevels.X by the UI's market-watch
    /// thread and DalvaRix's report windows: both go to the UI log (flag 3).
    /// </summary>
    public class LogLevels
    {
        public const short logERROR = 3;
        public const short logINFORMATION = 3;
    }
}
