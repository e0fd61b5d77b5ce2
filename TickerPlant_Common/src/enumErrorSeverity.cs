using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flags that the LME and commodity windows of TickerPlant_UI hand to CErrorLog.WriteLog as
    /// (short)enumErrorSeverity.X (also as TickerPlant_Common.enumErrorSeverity.X). No file gives the values:
    /// like CErrorLog.enmErrorType, both go to the UI log (flag 3).
    /// </summary>
    public enum enumErrorSeverity : short
    {
        ERRORSEVERITYHIGH = 3,
        ERRORSEVERITYLOW = 3
    }
}
