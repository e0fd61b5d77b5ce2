namespace TickerPlant_Common
{
    /// <summary>
    /// Log levels under the name CLogger: the life insurers' first-year premium window (024) hands
    /// CLogger.enumLogLevel.LOGLEVEL_MEDIUM to CErrorLog.WriteLog as its log flag: 3, the UI error log.
    /// </summary>
    public static partial class CLogger
    {
        public static class enumLogLevel
        {
            public const short LOGLEVEL_MEDIUM = 3;
        }
    }
}
