namespace BriroDor
{
    // Log flags that the main program hands to CErrorLog.WriteLog under names that 031 and the level-3 parts declare
    // without these members (TickerPlant_UI.ENUM_LOG_LEVEL is an enum there, while 046 passes ENUM_LOG_LEVEL.ERROR_LOG
    // uncast; VelviNor/SelveLor.EnumErrorLogType, DalvaRix.EErrorLog, TickerPlant_UI.enumErrorLevel/eMessageType/
    // CErrorType/ErrorLogType hold their own parts' names). Declared here, in BriroDor, they stand before the imported
    // ones for 046's code. Each is the application log (flag 1 of WriteLog, AppErrorLog.log), as 046's other log names;
    // every member 046 reads of these names is here.

    public static class ENUM_LOG_LEVEL
    {
        public const short ERROR_LOG = 1;
        public const short LOG_CRITICAL = 1;
    }

    public static class EnumErrorLogType
    {
        public const short CRITICAL = 1;
        public const short ERROR_LOG_ERROR = 1;
        public const short ERROR_LOG = 1;
    }

    public static class enumErrorLevel
    {
        public const short CALLERS_LOG_LEVEL0 = 1;
        public const short INFORM = 1;
        public const short ERROR = 1;
    }

    public static class eMessageType
    {
        public const short FATAL = 1;
    }

    public static class EErrorLog
    {
        public const short ERR_LOG = 1;
    }

    public static class CErrorType
    {
        public const short Normal = 1;
    }

    public static class ErrorLogType
    {
        public const short eltError = 1;
    }
}
