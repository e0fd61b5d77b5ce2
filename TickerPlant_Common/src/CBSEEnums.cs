using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// BSE as the message header carries it: segment 3 (the segment the BSE stores put first in
    /// their keys).
    /// </summary>
    public enum eSegmentName
    {
        SEG_BSE = 3
    }

    public enum ExchSegment
    {
        BSEEQ = 3
    }

    public enum EnumSegmentId
    {
        BSE = 3,
        // the main program's (046) names: the feed's segment ids
        INFO_ECOIND = 38,
        BSEEQ = 3,
        MCXSEQ = 34
    }

    /// <summary>
    /// Instrument type of the BSE indices: 1, the type the BSE index messages report.
    /// </summary>
    public enum EnumInstrumentId
    {
        EQINDEX = 1,
        // A DGCX contract's instrument id as the portfolio search (031) names it: futures 1 (the id the DGCX
        // store takes for futures); no file gives the others: options 2, spot 3, spread 4.
        FUTURES = 1,
        OPTIONS = 2,
        SPOT = 3,
        SPREAD = 4,
        // the main program's (046) names (no file gives their numbers: distinct)
        EQ = 5
    }

    /// <summary>
    /// Message code of a BSE announcement (3, what CTerminalBSEAnnouncementMsg reports).
    /// </summary>
    public enum eMsgType
    {
        MSGTYP_BSE_ANNOUNCEMENT = 3
    }

    /// <summary>
    /// Size of the version field of the message header (12 bytes).
    /// </summary>
    public enum tagConstTerminalGeneral
    {
        TERMDRV_MAXMSGVERSION = 12
    }

    /// <summary>
    /// Log flag handed (as short) to CErrorLog.WriteLog; FATAL goes to the application log (flag 1).
    /// </summary>
    public enum tagEnumLogLevel
    {
        FATAL = 1
    }

    /// <summary>
    /// Return codes: SUCCESS 0, FALIURE -1.
    /// </summary>
    public enum EnumErrorCodes
    {
        SUCCESS = 0,
        FALIURE = -1
    }
}
