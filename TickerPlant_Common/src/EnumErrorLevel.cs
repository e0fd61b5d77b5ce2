using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Level argument that the parts pass to CErrorLog.WriteLog as TickerPlant_Common.EnumErrorLevel.X,
    /// without a cast. Like ErrorLevel, every level writes to the application log (flag 1).
    /// </summary>
    public static class EnumErrorLevel
    {
        public const short MAJOR = 1;
        public const short MINOR = 1;
        public const short PRINT = 1;
        public const short WARNING = 1;
        public const short SEVERE = 1;
        // the Global (CPI) window's (052) name
        public const short FATAL = 1;
        // the main program's (046) name
        public const short NORMAL = 1;
    }
}
