using System;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// Segment of the CBOT market in the store keys; the same segment id (48) the CBOT touchline
    /// and additional messages return from GetSegmentId().
    /// </summary>
    public enum EnumMarketType
    {
        COMMODITY = 48
    }

    /// <summary>
    /// CBOT instrument type in the store keys (InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_COMMODITY_INST).
    /// </summary>
    public enum EnumExchangeIdentifier
    {
        CBOT_COMMODITY_INSTRUMENT_TYPE = 2
    }

    /// <summary>
    /// Segment ids of the CBOT feed.
    /// </summary>
    public enum ETickerPlantSegmentId
    {
        CBOT_FUT_COMMODITY = 48
    }

    /// <summary>
    /// Instrument type codes of CBOT, as in InfoFeedCBOTInstrumentTypes.
    /// </summary>
    public class CTickerPlant_CBOT
    {
        public const int INSTRUMENTTYPECDF = 2;
    }

    /// <summary>
    /// CBOT instrument groups (values of InfoFeedCBOTInstrumentTypes).
    /// </summary>
    public enum EInstrumentType
    {
        Fxidx = 1,
        Commodity = 2
    }

    /// <summary>
    /// Log flags of the CBOT part: each writes to the CBOT error log (flag 33 of CErrorLog).
    /// </summary>
    public enum EnumErrorLevel
    {
        ERROR = 33
    }

    public enum EnumLogLevel
    {
        LOG_CRITICAL = 33
    }

    public enum LOG_LEVELS
    {
        INFO = 33
    }

    public enum CINT_ERROR_RETURN_VALUES
    {
        INT_ERROR_RETURN_VALUES = -1
    }

    public enum CCommonReturnValues
    {
        SUCCESS = 0
    }

    /// <summary>
    /// Results of the key checks: 1 when the key is held, 0 when not.
    /// </summary>
    public enum CONSTANTS
    {
        FALSE = 0,
        TRUE = 1
    }

    /// <summary>
    /// Lengths used when copying the header version and the symbols of a CBOT scrip.
    /// </summary>
    public class CCommonTickerPlantStructures
    {
        public const int MSGVERSIONSIZE = 12;
        public const int COMPOSITEKEYMAXLENGTH = 21;
    }
}
