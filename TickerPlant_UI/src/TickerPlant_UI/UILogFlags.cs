namespace TickerPlant_UI
{
    /// <summary>
    /// Log flags that the UI's files hand (as short) to CErrorLog.WriteLog under these names; every one goes to
    /// the UI log (flag 3, UIErrorLog.log).
    /// </summary>
    public enum ESeverity
    {
        eSeverityFatal = 3,
        SEVERITY_ERROR = 3,
        ES_MAJOR = 3,
        m_ERROR = 3
    }

    /// <summary>
    /// Log flags of the export to Excel's failures: the UI log (flag 3).
    /// </summary>
    public enum EErrorCode
    {
        E_ERROR = 3,
        E_INTERNAL = 3
    }

    /// <summary>
    /// Log flag of the forward-rate calculator export's failures: the UI log (flag 3).
    /// </summary>
    public enum CSeverity
    {
        SEVERITY_FAIL = 3
    }

    /// <summary>
    /// Log levels handed (as short or byte) to CErrorLog.WriteLog: all go to the UI log (flag 3).
    /// </summary>
    public enum enumLogLevel
    {
        SEVERE = 3,
        Fatal = 3,
        // the Global (CPI) window (052)
        CRITICAL = 3,
        // 005's debt market statistics: its failures (and its request notes) to the UI log
        LOG_HIGH = 3,
        LOG_LOW = 3
    }

    /// <summary>
    /// Kinds of error handed (as short) to CErrorLog.WriteLog by the UI's windows: all go to the UI
    /// log (flag 3).
    /// </summary>
    public enum ERROR_TYPE
    {
        NONFATAL = 3,
        // the WPI window (052)
        INFORMATION = 3,
        CRITICAL_ERROR = 3,
        ERROR = 3,
        ADDITIONAL_INFO = 3,
        ERROR_MAJOR = 3,
        ERROR_CRITICAL = 3,
        GUI_PROBLEM = 3,
        FATAL = 3,
        EXCEPTION_ERROR = 3
    }
}
