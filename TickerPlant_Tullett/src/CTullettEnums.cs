namespace TickerPlant_Tullett
{
    /// <summary>
    /// Segment id the Tullett messages report: 41, the Tullett feed segment.
    /// </summary>
    public class CTickerPlantMsg
    {
        public enum TerminalSegmentIdValues
        {
            TER_SEGMENT_TULLETT = 41
        }
    }

    /// <summary>
    /// Segment set on bond scrip records; the other Tullett scrip classes set 41 on the same field.
    /// </summary>
    public enum EnumSegment
    {
        NSE = 41
    }

    /// <summary>
    /// Tullett instrument types (CTullettConstants.InfoFeedTullettInstrumentTypes).
    /// </summary>
    public enum EnumInstrumentType
    {
        FOREX = 1,
        FOREX_SPOT = 2,
        MM = 3,
        BOND = 4,
        FX_OPTIONS = 5
    }

    public enum ENUM_FNO_RT_INSTRUMENT_TYPE
    {
        enmFWD = 1,
        enmSPOT = 2,
        enmMM = 3,
        enmBOND = 4,
        enmFXOPTION = 5
    }

    /// <summary>
    /// Leading columns of a scrip master row: feed segment 41, TP info 0, message type 4 (the
    /// scrip master code, CTullettConstants.InfoFeedTullettMsgCode).
    /// </summary>
    public enum ENUM_INFO_FEED_TYPE
    {
        enmTullettScripInfo = 41
    }

    public enum Globals
    {
        enmTPInfo = 0
    }

    public enum ENUM_FNO_RT_MSG_TYPE
    {
        enmScripInfo = 4
    }

    /// <summary>
    /// Log flags of the Tullett files: 24, the Tullett error log.
    /// </summary>
    public enum EnumErrorLevel
    {
        WARNING = 24
    }

    public enum EnumErrorType
    {
        STOP = 24,
        // the level CFrmOnlineBulkDeal (TickerPlant_UI) logs its routine errors with: the Tullett log, as STOP
        SUB_ROUTINE_ERROR = 24
    }

    public enum EnumExceptionType
    {
        CONVERSION_EXCEPTION = 24
    }

    public class CDefineTickerPlant
    {
        public enum ELOG_SEVERITY
        {
            LV2_MODERATE = 24
        }
    }

    /// <summary>
    /// A found lookup is 1 (the FX option lookup tests for 1).
    /// </summary>
    public enum EnumErrorDefinition
    {
        TRUE = 1
    }

    public enum EnumInformationMessageSegmentID
    {
        TULLETT_FX_OPTION_SCRIP_INFORMATION = 41
    }

    public enum EnumInformationMessageInstrumentType
    {
        TULLETT_FX_OPTION = 5
    }

    public enum EnumInformationMessageMsgVersion
    {
        LENGTH = 12
    }

    /// <summary>
    /// Byte lengths of the tagInfoFeedTullettScripDetail fields (text length plus one).
    /// </summary>
    public enum EnumInformationMessageFTCodeKeyLength
    {
        SYMBOL = 21,
        EXCHANGE_SYMBOL = 21
    }

    public enum EnumInformationMessageTullettFXOptionLength
    {
        MARKET_GROUP = 3,
        MARKET_GROUP_DESCRIPTION = 51,
        INSTRUMENT_CODE = 4,
        INSTRUMENT_CODE_DESCRIPTION = 101,
        STUB = 6,
        STUB_DESCRIPTION = 101,
        CURRENCY_CODE = 4,
        CURRENCY_CODE_DESCRIPION = 51,
        COUNTRY_CODE = 3,
        COUNTRY_CODE_DESCRIPTION = 51,
        BASIS_CODE = 11,
        BASIS_CODE_DESCRIPTION = 51,
        PRODUCT_CODE = 51,
        LONG_DESCRIPTION = 101,
        SHORT_DESCRIPTION = 51,
        ISIN = 21,
        TENOR = 21,
        RATINGS = 51
    }
}
