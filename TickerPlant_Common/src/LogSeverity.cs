using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flag handed (as Int16) to CErrorLog.WriteLog as LOG_SEVERITY.X; it goes to the
    /// application log (flag 1).
    /// </summary>
    public enum LOG_SEVERITY
    {
        ERROR = 1,
        // TP Contributors: its TDR scrip store logs to the TP Contributors log (flag 14).
        CRITICAL_ERROR = 14
    }
}
