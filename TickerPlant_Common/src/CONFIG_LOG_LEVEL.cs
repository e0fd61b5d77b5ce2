namespace TickerPlant_Common
{
    /// <summary>
    /// Log flag of the BSE announcements report's (059) failures: the UI log (3), as CErrorLog's error flags.
    /// </summary>
    public enum CONFIG_LOG_LEVEL : short
    {
        _ERROR_LEVEL = 3
    }
}
