namespace TickerPlant_UI
{
    // Names the event calendar's details window (CFrmEventCalendarDetails) uses and no part declares.

    // Its export privilege check (IsUserPrivilegesAllowed(RemViwerOptions, RV_4_Button), 0 when not allowed): the
    // export-to-Excel privilege that CUIFunctions gives the other report windows (19, 5).
    internal enum PrevilagePolicyManager
    {
        RV_4_Button = CUIFunctions.PRIVILEGE_INDEX_EXPORT_TO_EXCEL,
        RemViwerOptions = CUIFunctions.EXPORT_TO_EXCEL
    }

    // Log flag it hands to CErrorLog.WriteLog: 3, the UI error log (as 031's CUILogFlags).
    internal static class ErrorFlags
    {
        public const short ProcessStopped = 3;
    }
}
