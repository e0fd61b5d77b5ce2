namespace TickerPlant_NCX
{
    /// <summary>
    /// Message codes the additional stores put in the header of the records they build, the
    /// values of CNCXConstants.TerminalNCXAdditionalMsgTypes.
    /// </summary>
    public enum enumInfoFeedMsgCodes : int
    {
        MC_NCX_FAO_ADDITIONAL_INFORMATION = (int)CNCXConstants.TerminalNCXAdditionalMsgTypes.TERMINAL_NCX_FAO_ADDITIONAL_INFO_MSG_CODE,
        MC_NCX_IRD_ADDITIONAL_INFORMATION = (int)CNCXConstants.TerminalNCXAdditionalMsgTypes.TERMINAL_NCX_IRD_ADDITIONAL_INFO_MSG_CODE
    }

    /// <summary>
    /// Segment id of NCX (35), under which the scrip look-ups file their records.
    /// </summary>
    public enum enuSegmentIndex : int
    {
        NCXFAOSEGMENT = 35
    }

    /// <summary>
    /// Segment id (35) the IRD scrip look-ups file their records and cache keys under.
    /// </summary>
    public enum enTickerPlantSegmentId : int
    {
        NSE_IRD = 35
    }

    /// <summary>
    /// Instrument type of the IRD rows of the scrip masters (2, INFOFEED_NCX_IRD_INST).
    /// </summary>
    public enum enNSEIdInstrumentType : int
    {
        FNOForwards = (int)CNCXConstants.InfoFeedNCXInstrumentTypes.INFOFEED_NCX_IRD_INST
    }

    /// <summary>
    /// Instrument type of the FAO (FUTCUR, OPTCUR) rows of the scrip master (1, INFOFEED_NCX_FAO_INST).
    /// </summary>
    public enum enuInstType : int
    {
        FUTURESTOCK = (int)CNCXConstants.InfoFeedNCXInstrumentTypes.INFOFEED_NCX_FAO_INST
    }

    /// <summary>
    /// Log flag of the IRD scrip look-ups: 16, the NCX error log.
    /// </summary>
    public class enErrorHandler
    {
        public const short enEH_ER_ERROR = 16;
    }

    /// <summary>
    /// Log flag of the NCX stores: 16, the NCX error log of CErrorLog.
    /// </summary>
    public class CINFEEDS
    {
        public const short LOG_ERROR = 16;
    }
}
