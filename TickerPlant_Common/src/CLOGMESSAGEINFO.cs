using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flag handed to CErrorLog.WriteLog: enmTheSoftware writes to the application log (flag 1).
    /// </summary>
    public enum CLOGMESSAGEINFO
    {
        enmTheSoftware = 1
    }
}
