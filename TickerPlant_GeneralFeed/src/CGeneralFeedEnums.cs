using System;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// Segment (47) and instrument type (8) under which the general feed commodity store keys its
    /// scrips.
    /// </summary>
    public class ATCommon
    {
        public enum ASegment
        {
            GENERALFEEDCOMMODITY = 47
        }

        public enum AInstrument
        {
            GENERALFEEDCOMMODITY = 8
        }
    }

    /// <summary>
    /// Log flag of the general feed commodity store's failures: the general feed log (30).
    /// </summary>
    public class ALogLevel
    {
        public const short FATAL = 30;
    }

    /// <summary>
    /// Failure code of the general feed commodity store.
    /// </summary>
    public class AReturnValue
    {
        public const short FAIL = -1;
    }

    /// <summary>
    /// Segment (47) and instrument type (5) under which the general feed money-market store keys
    /// its scrips.
    /// </summary>
    public class CScripMaster
    {
        public class enumSourceId
        {
            public const int GENERALFEED_MONEYMARKETS = 47;
        }

        public class enumInstrument
        {
            public const int INSTTYP_MONEYMARKET = 5;
        }
    }

    /// <summary>
    /// Answers of the general feed touchline stores' IsKeyExist.
    /// </summary>
    public enum EXIST
    {
        NO = 0,
        YES = 1
    }

    /// <summary>
    /// Log flag of the general feed touchline stores' key failures: the general feed log (30).
    /// </summary>
    public enum DictTklErrors
    {
        CreateKeyFailed = 30
    }

    /// <summary>
    /// Separator of the parts of the general feed touchline keys.
    /// </summary>
    public class DictionaryManagerConstants
    {
        public const char KEY_DELIMITER = '|';
    }

    /// <summary>
    /// Message code that the general feed touchline store gives the touchlines it converts (1, as
    /// INFOFEED_GENERAL_FEED_TOUCHLINE_MSG_CODE).
    /// </summary>
    public enum TICKER_PLANT_MESSAGE_CODES
    {
        GENERAL_FEED_TOUCHLINE = 1
    }

    /// <summary>
    /// Segment id of the general feed on the info feed (47).
    /// </summary>
    public enum enumInfoFeedSegmentCodes
    {
        INFOFEED_SEGMENT_GENERAL_FEED = 47
    }
}
