namespace TickerPlant_Common
{
    // Log flags the option windows of TickerPlant_UI hand (as short) to CErrorLog.WriteLog under these names:
    // the UI log (flag 3), where the UI's windows log.
    public enum EN_ERROR_LOG : short
    {
        EN_NOTIFICATION = 3
    }

    public enum ENUM_LOG_SEVERITY : short
    {
        LOG_SEVERITY_MAJOR = 3
    }

    public enum MSGLOGCONFIGURATION : short
    {
        LOGGED_INTO_FILE = 3
    }

    public enum ENUM_ERROR_LEVEL : short
    {
        LEVEL_ERROR = 3
    }
}
