namespace TickerPlant_Common
{
    /// <summary>
    /// Log flags that the bond and rate calculator windows of TickerPlant_UI hand (as short) to
    /// CErrorLog.WriteLog under these names: 3, the UI error log (UIErrorLog.log).
    /// </summary>
    public enum eLOGPRIORITY : short
    {
        Error = 3
    }

    /// <summary>
    /// Log flag of the bond calculator's schedule errors: 3, the UI error log.
    /// </summary>
    public enum EErrorCategory : short
    {
        INNER = 3
    }
}
