using System;

namespace TickerPlant_LIFFE
{
    /// <summary>
    /// Names under which the LIFFE touchline files read the segment, instrument type, message code
    /// and array sizes: LIFFE is segment 54 with instrument type 1 (the values the scrip master
    /// stamps on its records), the touchline code is TERMINAL_LIFFE_TOUCHLINE_MSG_CODE, symbols are
    /// 21 bytes, option types 3 and the depth INFOFEED_LIFFE_MAX_BEST_BID_ASK levels.
    /// </summary>
    internal class CGlobalVariables
    {
        public enum segmentid
        {
            IDX_FUTURES = 54
        }

        public enum enInstrumentType
        {
            FUTIDX = (int)CLIFFEConstants.InfoFeedLIFFEInstrumentTypes.INFOFEED_LIFFE_COMMODITY_FAO_INST
        }

        public enum enMsgCode
        {
            TOUCHLINE = (int)CLIFFEConstants.TerminalLIFFEMsgTypes.TERMINAL_LIFFE_TOUCHLINE_MSG_CODE
        }

        public enum enLIFFETouchlineArraySize
        {
            INT_LIFFETOUCHLINE_SCRIP_ARRAY_SIZE = CLIFFEConstants.INFOFEED_LIFFE_SYMBOL_LEN + 1,
            INT_LIFFETOUCHLINE_OPTION_ARRAY_SIZE = CLIFFEConstants.INFOFEED_LIFFE_OPTION_TYPE_LEN + 1
        }

        public enum enLIFFETouchlineLoopCount
        {
            INT_LIFFETOUCHLINE_BESTBIDASK_LOOP_COUNT = CLIFFEConstants.INFOFEED_LIFFE_MAX_BEST_BID_ASK
        }
    }

    /// <summary>
    /// Log flags of the LIFFE files: each writes to the LIFFE error log (flag 37 of CErrorLog, the
    /// flag CLIFFEFAOScripInfo passes).
    /// </summary>
    internal enum Enum_ErrorLevel
    {
        DEBUG = 37,
        INFORM = 37
    }

    internal enum EnumLogLevel
    {
        ERROR = 37,
        INFO = 37
    }

    /// <summary>
    /// LIFFE instrument ids (CLIFFEConstants.INFOFEED_LIFFE_INTRUMENT_ID_*).
    /// </summary>
    internal class EnumLIFFEStandards
    {
        public enum EnumInfoFeedLIFFEInstrumentID
        {
            INFOFEED_LIFFE_INTRUMENT_ID_FUTURE = CLIFFEConstants.INFOFEED_LIFFE_INTRUMENT_ID_FUTURE
        }
    }
}
