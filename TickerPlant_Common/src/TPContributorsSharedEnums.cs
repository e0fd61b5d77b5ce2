using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Return codes the stores give as (short)enumRetCode.X: E_RET_OK 0, E_RET_NOK -1.
    /// </summary>
    public enum enumRetCode
    {
        E_RET_OK = 0,
        E_RET_NOK = -1,
        SUCCESS = 0,                        // MCX-SX FAO and IRD touchline stores
        FAILURE = -1
    }

    /// <summary>
    /// Log flag handed (as Int16) to CErrorLog.WriteLog as ERRORLEVEL.X; the TP Contributors spot
    /// scrip store's levels go to the TP Contributors log (flag 14).
    /// </summary>
    public enum ERRORLEVEL
    {
        ERROR = 14,
        FATAL = 14,
        MINOR = 14
    }

    /// <summary>
    /// Log flag handed (as short) to CErrorLog.WriteLog as enumErrorLogType.X; EXCEPTION_FILE is
    /// the TP Contributors forward scrip store's, the TP Contributors log (flag 14).
    /// </summary>
    public enum enumErrorLogType
    {
        EXCEPTION_FILE = 14,
        // the main program's (046) names: log flags, the application log (1)
        ERROR_LOG = 1
    }

    /// <summary>
    /// Segment ids as the message header carries them: SEGMENT_FOREX is the TP Contributors
    /// segment (17).
    /// </summary>
    public enum SEGMENT
    {
        SEGMENT_FOREX = 17,
        LME = 7,                            // LME (the segment its scrip master stamps on its records)
        UI_PRESENTATIONS = 19               // the export feature the warehouse report checks (WebServiceConstant.Privilege.EXPORT)
    }

    public enum enumSegmentId
    {
        SEGMENT_ID_FOREX = 17,
        MCXSEFAO = 34                       // MCX-SX (the FAO touchline store's keys)
    }

    /// <summary>
    /// Instrument types as the message header carries them: FOREX_SPOT is the TP Contributors spot
    /// instrument (1).
    /// </summary>
    public enum INSTRUMENTTYPE
    {
        FOREX_SPOT = 1,
        // the main program's (046) names (no file gives their numbers: distinct)
        EQUITY = 2,
        MCXFUT = 3,
        NCDEXFUT = 4,
        INDEX = 5,
        NCXFUT = 6,
        MCXSXFUT = 7,
        FIMMDA = 8,
        NMCEFUT = 9,
        TULLETTPREBON = 10,
        DGCXFUT = 11,
        BSECOMFUTURE = 12,
        NSECOMFUTURE = 13,
        ICEXFUT = 14,
        SMXFUT = 15,
        BFXFUT = 16,
        GBOTFUT = 17,
        USEFUT = 18,
        BSEINXFUT = 19,
        CSEEQ = 20,
        CMEFUTURE = 21,
        ACE = 22
    }
}
