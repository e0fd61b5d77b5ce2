using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log level flags passed (as short) to CErrorLog.WriteLog by the feed parts.
    /// </summary>
    public enum CLogLevel
    {
        LOG_DEBUG = 0,
        LEVEL_DATA_ERROR = 8
    }
}
