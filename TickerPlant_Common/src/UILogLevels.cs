using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Level arguments that the windows of TickerPlant_UI pass to CErrorLog.WriteLog, with or without a cast
    /// ((short)LOG_TYPE.ERROR, EDebugLevel.HIGH, (short)CErrorStatus.MessageStatus.ERROR …). Like EnumErrorLevel,
    /// every level writes to the application log (flag 1).
    /// </summary>
    public static class EDebugLevel
    {
        public const short HIGH = 1;
    }

    public static class ECRITICALNESS
    {
        public const short HIGH = 1;
        public const short MEDIUM = 1;
    }

    public static class LOG_TYPE
    {
        public const short ERROR = 1;
        public const short EXCEPTION = 1;
        public const short MAJOR_LEVEL = 1;   // the option IV and Greeks window (031)
        // the main program's (046) names
        public const short LOG_ERROR = 1;
        public const short LOG_WARNING = 1;
    }

    public class CErrorStatus
    {
        public static class MessageStatus
        {
            public const short ERROR = 1;
            public const short OTHERS = 1;
            public const short SCRIP_LIST = 1;   // the online bulk deal window's configuration dialog (031)
        }
    }
}
