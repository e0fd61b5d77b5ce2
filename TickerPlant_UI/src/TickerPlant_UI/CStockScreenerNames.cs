namespace TickerPlant_UI
{
    // Small names that the pieces of CFrmStockScreener use.

    /// <summary>
    /// Log flags the screener's pieces hand to CErrorLog.WriteLog under several names: each is the UI's
    /// error log (flag 3, UIErrorLog.log), the log of the UI library's windows.
    /// </summary>
    public static class LOG_TYPES { public const short TP_ERROR = 3; }
    public static class SEVERITY { public const short LEVEL2 = 3; public const short LOW = 3; /* LOW: the WPI window (052) */ public const short CRITICAL = 3; /* CRITICAL: the news buzz (010) */ }
    public static class enTraceType { public const short TRACE_ERROR = 3; }
    public static class MESSAGERECEIVERENUM { public const short RECEIVENOTIFICATION = 3; }

    /// <summary>
    /// Segments the screener offers, by their feed segment ids (CCommonFunctions.GetStringForSegment names
    /// them): NSE cash 4, BSE cash 3, MCX 2.
    /// </summary>
    public enum ENTITLEDSEGMENTS
    {
        MCXCOMMENTITLEDSEGMENT = 2,
        BSECASHENTITLEDSEGMENT = 3,
        NSECASHENTITLEDSEGMENT = 4
    }

    /// <summary>
    /// The feed kind of a segment privilege (the second key of CUIFunctions.IsUserPrivilegesAllowed) and of
    /// CCommonFunctions.GetDelay: real time 1, delayed 2. No file gives the numbers.
    /// </summary>
    public enum ENTITLEDFEEDS
    {
        REALTIMEENTITLEDSEGMENT = 1,
        DELAYEDENTITLEDSEGMENT = 2
    }

    /// <summary>
    /// Group and item of the screener's export privilege. No file gives the numbers: each is the first of
    /// its list.
    /// </summary>
    public enum backOfficeEnum
    {
        TERMINAL = 1,
        APP_PREFERENCE_EXPORT_EXCEL = 1
    }
}
