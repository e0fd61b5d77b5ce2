using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Return codes of the stores that return (short)ENUM_ERROR_CODE.X; callers test them
    /// against -1.
    /// </summary>
    public enum ENUM_ERROR_CODE
    {
        ENUM_SUCCESS = 0,
        ENUM_FAILED = -1,
        // the news detail window (010) logs its failures with it, as a log flag: the UI log (3)
        ENUM_FUNCTIONALITY_SPECIFIC = 3,
        // the main program's (046) names: log flags, the application log (1)
        ERROR_FUNCTION_FAILED = 1,
        ERROR_LEVEL_ONE = 1
    }
}
