namespace TickerPlant_Common
{
    /// <summary>
    /// Instrument types of the general feed segment (47) as its scrip masters are keyed: the
    /// RBI reference rates are its forex instruments (4), money markets 5, commodities 8
    /// (CGeneralFeedConstants.InfoFeedGeneralFeedInstrumentTypes).
    /// </summary>
    public class CCommonVariables
    {
        public const int g_nInstGeneralFEEDTYPERBIREFRATE = 4;
        public const int g_nInstGeneralFEEDTYPEMM = 5;
        public const int g_nInstGeneralFEEDTYPECOMMODITY = 8;

        /// <summary>
        /// ACE touchline store: its success return (0), the answers of its IsKeyExist (1 held,
        /// 0 not) and the separator of its keys.
        /// </summary>
        public const short g_nFunctionSuccess = 0;
        public const short g_nTrue = 1;
        public const short g_nFalse = 0;
        public const char g_cPIPE_SEPARATOR = '|';
    }
}
