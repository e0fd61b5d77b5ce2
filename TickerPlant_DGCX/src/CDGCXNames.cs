using System;
using System.Runtime.CompilerServices;
using TickerPlant_Common;

[assembly: InternalsVisibleTo("tests")]

namespace TickerPlant_DGCX
{
    /// <summary>
    /// Folder of the scrip master files that the master-file classes open (the terminal's
    /// MarketViewTerminalMasters folder), ending in a separator.
    /// </summary>
    internal class CGlobal
    {
        public static string m_strMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
    }

    /// <summary>
    /// Names under which the DGCX files read their segment id, instrument types, message codes,
    /// field lengths, log flag and return codes. The values are those of CDGCXConstants and of the
    /// feed's segment numbering (DGCX is segment 10); lengths are the sizes of the touchline arrays.
    /// </summary>
    internal class CGlobalVariables
    {
        public const short SUCCESS = 0;
        public const short FAILURE = -1;
        public const short EXIST = 1;
        public const short NOT_EXIST = 0;
    }

    /// <summary>
    /// Log flag of the DGCX files (the flag CDGCXDataInfo passes to CErrorLog.WriteLog).
    /// </summary>
    internal class FormCommon
    {
        public const short LOG_CRITICAL = 39;
    }

    internal enum TickerPlantErrorCodes { TICKERPLANT_ERROR_NO_NEW = 39 }

    internal enum enumLogLevel { LOGLEVEL_CRITICAL = 39 }

    internal enum enmHashKeyExists { KEY_DNT_EXISTS = 0, KEY_EXISTS = 1 }

    internal enum enmSegmentIDs { enmDGCXFAOSegmentID = 10 }

    internal enum enumSegmentIndices { SEG_DGCX = 10 }

    internal enum ENMPSegment { DGCX = 10 }

    internal enum enmInstrumentType { enmDGCXFutures = CDGCXConstants.InfoFeedDGCXInstrumentTypes.INFOFEED_DGCX_FAO_INST }

    internal enum enumInstType { ftIdxFut = CDGCXConstants.InfoFeedDGCXInstrumentTypes.INFOFEED_DGCX_FNO_INST }

    internal enum enmMsgCode { enmTouchLineReqRes = CDGCXConstants.TerminalDGCXMsgTypes.TERMINAL_DGCX_FAO_TOUCHLINE_MSG_CODE }

    internal enum MessageCodeValues { BCAST_DGCX_FNO_TOUCHLINE = CDGCXConstants.TerminalDGCXMsgTypes.TERMINAL_DGCX_FNO_TOUCHLINE_MSG_CODE }

    internal enum ENMPMsgCode
    {
        TOUCHLINE = CDGCXConstants.TerminalDGCXMsgTypes.TERMINAL_DGCX_FAO_TOUCHLINE_MSG_CODE,
        UPDATE_NOT_TRADED_YET = CDGCXConstants.TerminalDGCXMsgTypes.TERMINAL_DGCX_FAO_NOMD_TOUCHLINE_MSG_CODE
    }

    /// <summary>
    /// Array sizes of the FAO touchline (CTickerPlantDGCXTouchline).
    /// </summary>
    internal enum enmSizeOfArray
    {
        enmMsgVersion = 12,
        enmSymbol = 11,
        enmOptionTypeSizeOf = 3,
        enmLTT = 21,
        enmPQU = 21,
        enmUnderLyingContract = 21,
        enmInstrumentName = 7,
        enmSeries = 3,
        enmInfoFeedDGCXBestBuySell = CDGCXConstants.INFOFEED_DGCX_MAX_BESTBUYSELL
    }

    /// <summary>
    /// Array sizes of the FNO touchline (CTickerPlantDGCXFNOTouchline).
    /// </summary>
    internal enum FieldLengths
    {
        UniqueIdentifierLength = 65,
        SymbolLength = 33,
        OptionTypeLength = 3,
        LTTLenght = 21
    }

    internal class Constants
    {
        public const int MARKET_DEPTH = CDGCXConstants.INFOFEED_DGCX_FNO_MAX_BESTBUY;
    }
}
