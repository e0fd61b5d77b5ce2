using System;

namespace TickerPlant_UI
{
    // Log flags that the commodity and LME windows hand to CErrorLog.WriteLog under names of their own, most
    // with a cast ((short), (Int16), (int), Convert.ToInt16) and some without (hence constants, not enums).
    // No file gives their values: like CErrorLog.enmErrorType, each goes to the UI log (flag 3).

    public static class enErrorType
    {
        public const short CATCH_EXCEPTION = 3;
        public const short TRY_CATCH_EXCEPTION = 3;
    }

    public static class EnumErrorLogLevel
    {
        public const short ERROR = 3;
        public const short FATAL = 3;
    }

    public static class CErrorConstant
    {
        public const short FILE_ERROR_CODE = 3;
        public const short FILE_ERROR_CODE_WINDOWS = 3;
    }

    public static class TICKERPLANT_ERRORTYPES
    {
        public const short ERROR_EXCEPTION = 3;
        public const short ERROR_INFORMATION = 3;
    }

    public static class TPErrLvl
    {
        public const short TP_CRITICAL = 3;
        public const short TP_MINOR = 3;
    }

    public static class ENUM_MESSAGE_TYPES
    {
        public const short ERROR = 3;
        public const short EXCEPTION = 3;
    }

    public static class MMessageType
    {
        public const short LOGANDDISPLAY = 3;
    }

    // eLogLevel (LOG_HIGH): in TickerPlant_UI/CUILogFlags.cs with the other families' levels.

    public static class TP_ERROR_LEVEL
    {
        public const short ERROR_LEVEL_MAJOR = 3;
        public const short ERROR_LEVEL_MINOR = 3;
    }
}
