using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tests")]

namespace TickerPlant_CSE
{
    /// <summary>
    /// Log flag of the CSE files: 46, the CSE error log of CErrorLog.
    /// </summary>
    internal enum eErroCode
    {
        OPERATION_HAS_FAILED = 46
    }

    internal enum enumTickerPlantModules
    {
        ADD_OR_UPDATE_CSE_EQ_INFO = 46,
        GET_CSE_EQ_INDEX = 46
    }

    internal class CAPIErrorLog
    {
        internal enum ERRORLOG_LEVEL
        {
            ERROR = 46
        }
    }

    /// <summary>
    /// Return codes of the index store (SUCCESS 0, FAILURE -1) and the answers of its IsKeyExist
    /// (FOUND 1, NOT_FOUND 0).
    /// </summary>
    internal enum enumReturnValue
    {
        SUCCESS = 0,
        FAILURE = -1,
        FOUND = 1,
        NOT_FOUND = 0
    }

    /// <summary>
    /// Message code of a converted index broadcast (TERMINAL_CSEEQ_INDEX_INFORMATION_MSG_CODE).
    /// </summary>
    internal enum enumMessageCode
    {
        INDEX_UPDATE = CCSEEQConstants.TerminalCSEMsgTypes.TERMINAL_CSEEQ_INDEX_INFORMATION_MSG_CODE
    }

    /// <summary>
    /// Segment of CSE (59) and its equity instrument type (1).
    /// </summary>
    internal enum enumExchangeType
    {
        CSE = 59
    }

    internal enum enumInstrumentType
    {
        EQ = CCSEEQConstants.InfoFeedCSEInstrumentTypes.INFOFEED_CSE_EQ_INSTRUMENTTYPE
    }

    /// <summary>
    /// Segment and instrument type the CSE scrip store keys its scrips under.
    /// </summary>
    internal class tagTickerPlantMsgHeader
    {
        internal enum enumSegmentID
        {
            CSE = 59
        }

        internal enum enumInstumentType
        {
            Equity = 1
        }
    }
}
