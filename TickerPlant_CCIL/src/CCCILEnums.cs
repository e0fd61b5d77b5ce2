namespace TickerPlant_CCIL
{
    /// <summary>
    /// Segment and instrument numbers under the names the CCIL scrip files use. They carry the
    /// values of CCCILConstants.InfoFeedCCILInstrumentTypes: the CCIL segment is 24.
    /// </summary>
    public enum enINFEED_SEGMENT
    {
        INFEED_SEGMENT_CCILCROMS = 24
    }

    public enum E_SEGMENT_TYPE
    {
        CCIL = 24
    }

    public enum enINFEED_INSTRUMENT_TYPE
    {
        INFEED_INSTRUMENT_CCILCROMS = (int)CCCILConstants.InfoFeedCCILInstrumentTypes.INFOFEED_CCIL_CROMS_INST
    }

    public enum E_INSTRUMENT_TYPE
    {
        REPO = (int)CCCILConstants.InfoFeedCCILInstrumentTypes.INFOFEED_CCIL_REPO_INST
    }

    public enum CCIL_INSTRUMENT_TYPES
    {
        CCIL_RBI_NDS_CALL_MONEY = (int)CCCILConstants.InfoFeedCCILInstrumentTypes.INFOFEED_CCIL_RBI_NDS_CALL_MONEY_INST
    }

    /// <summary>
    /// Log flags the CCIL scrip files hand to CErrorLog.WriteLog; all go to the CCIL error log
    /// (flag 18), as the literal 18 of the touchline files does.
    /// </summary>
    public enum enLOGLEVEL
    {
        LOGLEVEL_CRIT = 18,
        LOGLEVEL_SERIOUS = 18
    }

    public enum E_LOGSEVERITY
    {
        IS_ERROR_TRACE = 18
    }

    public enum EN_ERROR_IDENTIFIER
    {
        TICKER_PLANT_CCIL = 18
    }
}
