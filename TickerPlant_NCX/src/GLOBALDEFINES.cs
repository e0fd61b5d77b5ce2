namespace TickerPlant_NCX
{
    /// <summary>
    /// Instrument type and message codes of NCX's F&amp;O messages as the option chain routes them (CNCXConstants' values).
    /// </summary>
    public static class GLOBALDEFINES
    {
        public const int NCX_FO_SEG_INST_TYPE = (int)CNCXConstants.InfoFeedNCXInstrumentTypes.INFOFEED_NCX_FAO_INST;
        public const int NCX_TOUCHLINE_MSG_CODE = (int)CNCXConstants.TerminalNCXMsgTypes.TERMINAL_NCX_TOUCHLINE_MSG_CODE;
        public const int NCX_OI_INFO_MSG_CODE = (int)CNCXConstants.TerminalNCXMsgTypes.TERMINAL_NCXFAO_OPEN_INTEREST_INFO_MSG_CODE;
    }
}
