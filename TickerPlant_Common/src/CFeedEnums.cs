using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Return codes of the methods that return (int)ErrorCodes.X; callers test them against -1.
    /// </summary>
    public enum ErrorCodes
    {
        ERROR_SUCCESS = 0,
        ERROR_APPLICATION = -1
    }

    /// <summary>
    /// Exchange segment ids as the feed carries them in the message header (MCX is 2, the id its
    /// messages return from GetSegmentId).
    /// </summary>
    public enum ExchangeSegment
    {
        MCXFO = 2
    }

    public enum ENUM_SEGMENT_ID
    {
        SEGMENT_ID_MCXFAO = 2,
        COMMODITY = 2,                      // the commodity segment of a get-quote key (MCX)
        E_SEGMENT_LIFFE_FUTCUR = 54,        // LIFFE futures (the segment its scrip master and stores key on)
        GENERAL_FEED = 47,                  // general feed (the segment its touchline store keys on)
        // the main program's (046) name: the MCX futures' instrument type in its key and privilege pair (2, 1), as the
        // other MCX callers build them (031 CFrmOptionChainReq CreateKey(2, 1, ...), CFrmCommodityOverViewReport (2, 1))
        BC_FAO_DERIVATIVE_SEGMENT = 1
    }

    /// <summary>
    /// Instrument types of a segment as the header carries them: futures and options 1, spot 2.
    /// </summary>
    public enum eInstrumentType
    {
        FAO = 1,
        SPOT = 2,
        INSTRTYP_BSE_EQ = 1,                // BSE equities
        INSTRTYP_BSE_ANNOUNCEMENT = 4,      // BSE announcements (what CTerminalBSEAnnouncementMsg reports)
        FUTURES_OPTIONS_TYPE = 1,           // MCX-SX currency futures and options
        INTEREST_RATE_FUTURES_OPTIONS_TYPE = 2, // MCX-SX interest rate futures (IRD)
        INSTRUMENT_TYPE_FUTURES = 1,        // futures (the arbitrage watch, 031), as FAO
        INSTRUMENT_TYPE_CDS = 1,
        // the main program's (046) names (no file gives their numbers: distinct)
        IT_TRADABLE = 5,
        IT_NONTRADABLE = 6             // currency futures, as InstrumentType.FUTCUR
    }

    public enum InstrumentType
    {
        MCXFUTINST = 1,
        MCXSPOTINST = 2,
        EQUITIES = 1,                       // NSE/BSE equities
        FUTIDX_FUTSTK_OPTIDX_OPTSTK = 2,    // NSE futures and options
        INDEX = 1,                          // BSE indices (the type the BSE index messages report)
        INTERBANK = 5,                      // BSE inter-bank rates (a privilege of its own)
        FUTCUR = 1,
        SPOT = 2,                           // ICEX spot
        INSTRUMENT_TYPE_METAL = 1,          // LME metal, plastic and steel
        INSTRUMENT_TYPE_PLASTIC = 2,
        INSTRUMENT_TYPE_STEEL = 3,
        // CCIL's government securities (its NDS-OM type, 1) and treasury bills (its CROMS type, 8), as the
        // portfolio search (031) labels them.
        INST_GS = 1,
        INST_TB = 8,
        // the main program's (046) names (no file gives their numbers: distinct)
        CCIL_FOREIGN_EXCHANGE_SPOT = 9,
        CCIL_CALL_MONEY = 10,
        INTL_FOREIGN_EXCHANGE_FWD = 11,
        INTL_FOREIGN_EXCHANGE_SPOT = 12
    }

    /// <summary>
    /// Instrument type in the header of a futures and options record (the switch cases of the
    /// additional info stores: 1 and 2).
    /// </summary>
    public enum ENUM_INSTRUMENT_TYPE
    {
        INST_TYPE_FUTURES = 1,
        INST_TYPE_OPTIONS = 2,
        ENUM_INSTRUMENT_TYPE_FUTURE = 1,    // ICE futures and options (the ICE FAO store's keys)
        E_INSTRUMENT_TYPE_FUT = 1,
        // the main program's (046) names (no file gives their numbers: distinct)
        INSTRUMENT_FUTURES = 3,
        FUTIDX = 4,
        FUTSTK = 5,
        OPTIDX = 6,
        OPTSTK = 7,
        ENUM_EQ_INDEX = 8           // LIFFE futures (the LIFFE additional info store's keys)
    }

    /// <summary>
    /// Place of a contract among the expiries of its symbol: nearest, next, farthest.
    /// </summary>
    public enum eExpiryType
    {
        NEAR = 1,
        NEXT = 2,
        FAR = 3
    }

    /// <summary>
    /// Log flag handed to CErrorLog.WriteLog as (short)ENUM_ERROR_LOG_SEVERITY.X; WriteLog takes it
    /// to pick the log file, so both go to the application log (flag 1).
    /// </summary>
    public enum ENUM_ERROR_LOG_SEVERITY
    {
        ERRORLOG = 1,
        E_ERROR_LOG_SEVERITY_PARSER = 1
    }

    /// <summary>
    /// Message codes a converted feed record reports: the LIFFE touchline (its terminal touchline
    /// code, CLIFFEConstants.TerminalLIFFEMsgTypes) and the LIFFE additional detail
    /// (CLIFFEConstants.TerminalLIFFEAdditionalMsgTypes).
    /// </summary>
    public enum ENUM_MSG_CODE
    {
        E_MSG_FD_TOUCHLINE = 1,
        TICKERPLANT_UPDATE_MSG = 1,         // mutual fund touchline (the feed's fund info message, code 1)
        E_MSG_LIFFE_INFOFEED_ADDITIONAL_DETAIL = 90033
    }
}
