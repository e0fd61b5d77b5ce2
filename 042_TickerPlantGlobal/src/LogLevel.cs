namespace TickerPlant_Global
{
    /// <summary>
    /// Log flag handed to CErrorLog.WriteLog as TickerPlant_Global.LogLevel.Level3 (the FWD rate
    /// calculator's live updates): 3, the UI error log.
    /// </summary>
    public static class LogLevel
    {
        public const short Level3 = 3;
    }
}
