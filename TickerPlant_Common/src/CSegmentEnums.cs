using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment id as the message header carries it; NSE is segment 4 (the segment the NSE
    /// stores put first in their keys).
    /// </summary>
    public enum enumSegmentID
    {
        NSE_FO = 4,
        // the main program's (046) names: the feed's segment ids
        SEGMENTID_NCDEX = 9,
        SEGMENTID_BSEEQ = 3,
        SEGMENTID_MCXSXEQ = 34
    }

    /// <summary>
    /// Segment and instrument type of the NSE wholesale debt market: segment 4, instrument
    /// type 4 (what CTickerPlantNSEWDMTouchline reports).
    /// </summary>
    public enum E_SEGMENTID
    {
        E_WHOLESALE_DEBT_MARKET = 4
    }

    public enum E_INSTRUMENTTYPE
    {
        E_WHOLESALE_DEBT_MARKET = 4
    }

    /// <summary>
    /// Instrument type of the NSE corporate bonds: 5, the type CNSECORPBONDTouchlineInfo keys
    /// them under.
    /// </summary>
    public enum enumTickerPlantInstrumentType
    {
        NSECORPBOND = 5,
        // TP Contributors: the forward scrip store keys its records under instrument type 2.
        INSTRUMENT_TYPE_FX_ALL = 2
    }

    /// <summary>
    /// Log flag handed (as short) to CErrorLog.WriteLog; it goes to the application log (flag 1).
    /// </summary>
    public enum enmErrorCodes
    {
        ISL_C255_FAILURE = 1,
        // the main program's (046) names: log flags, the application log (1)
        APP_ERROR = 1
    }

    /// <summary>
    /// What the MCX-SX equity touchline reports for the terminal's dispatch: segment 34, the
    /// equity (normal market) instrument type 3 and the touchline message code 1.
    /// </summary>
    public enum enumTickerPlantSegmentId
    {
        TSI_MCXSE = 34
    }

    public enum enumTickerPlantMCXEQSegmentMktType
    {
        TP_MKT_MCXSE_NORMAL = 3
    }

    public enum enumTickerPlantMsgCode
    {
        TP_MCXSE_TOUCHLINE_MESSAGE = 1
    }

    /// <summary>
    /// Instrument types as the header carries them: FUTINDEX is the MCX-SX currency futures and
    /// options (1).
    /// </summary>
    public enum enumInstrumentTypes
    {
        FUTINDEX = 1,
        P_INSTRUMENT_ACE_FAO = 1            // the ACE FAO instrument (InfoFeedACEInstrumentTypes)
    }

    /// <summary>
    /// Segment id of the info feed's global indices (42, the segment the global indices scrip
    /// store keys by).
    /// </summary>
    public enum TickerPlantSegment
    {
        ENUM_INFOFUTIDX = 42
    }
}
