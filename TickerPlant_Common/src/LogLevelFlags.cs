using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flag handed (as short) to CErrorLog.WriteLog as LOGLEVEL.X; it goes to the
    /// application log (flag 1).
    /// </summary>
    public enum LOGLEVEL
    {
        LOGLEVEL_ERROR = 1,
        // TP Contributors: its spot touchline and additional-info stores log to the TP
        // Contributors log (flag 14).
        MAX = 14,
        DEBUG = 14,
        // the main program's (046) names: the application log (1)
        LOG_DEBUG = 1,
        LOG_FATAL = 1
    }
}
