using System;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Constants of the TP Contributors touchline stores: their return codes, the TRUE/FALSE of
    /// their IsKeyExist, the '|' that joins the parts of a key, their log flag (the TP
    /// Contributors log, 14), the segment (17) and the instrument types they key their lines under.
    /// </summary>
    public class CTPConstant
    {
        public enum TP_RESULT
        {
            TP_SUCCESS = 0,
            TP_FAILURE = -1
        }

        public const short TP_TRUE = 1;
        public const short TP_FALSE = 0;
        public const string TP_FILELIST_DATA_SEPARATOR = "|";
        public const short TP_ERROR_LEVEL_ERROR = 14;
        public const int TP_INSTRUMENT_SEGMENT_ID_FOREX = 17;

        public enum TP_INSTRUMENT_TYPE_INDEX
        {
            TP_INSTRUMENT_TYPE_INDEX_FORWARD = 2,
            TP_INSTRUMENT_TYPE_INDEX_CROSS_RATE = 3,
            TP_INSTRUMENT_TYPE_INDEX_MIFOR = 4
        }
        /// <summary>
        /// Message code of the contributors' forex touchline that the UI's real-time keys name (1, the touchline).
        /// </summary>
        public enum InfoFeedTPCONTRIBUTORSFOREXMsgCode
        {
            FOREX_MC = 1
        }
    }

    /// <summary>
    /// Instrument types of the TP Contributors segment as the message header carries them; the
    /// touchline store routes each line to its store by them.
    /// </summary>
    public enum ENUM_TP_INSTRUMENT_TYPE
    {
        TP_FOREX_SPOT = 1,
        TP_FOREX_FWD = 2,
        TP_FOREX_CROSS_CURRENCY = 3,
        TP_FOREX_MIFOR = 4,
        TP_FOREX_MIOIS = 5,
        TP_FOREX_TDR = 6
    }

    /// <summary>
    /// Log flags (as short) of the touchline and MIOIS stores: the TP Contributors log (14).
    /// </summary>
    public enum ENUM_C2_ERROR_LEVEL
    {
        ERROR_LEVEL_HIGH = 14
    }

    public enum enum_Error_Code
    {
        ENUM_EINVALIDKEY = 14
    }

    /// <summary>
    /// Answers of the TDR store's IsKeyExist: TRUE 1, FALSE 0.
    /// </summary>
    public enum BOOLEAN
    {
        FALSE = 0,
        TRUE = 1
    }

    /// <summary>
    /// Field lengths: TP_INDEX_NAME is the composite symbol (41 bytes).
    /// </summary>
    public class TPLEN
    {
        public const int TP_INDEX_NAME = 41;
    }

    /// <summary>
    /// Message code the additional info of a contributor carries (90014).
    /// </summary>
    public enum MESSAGECODE
    {
        MC_INFOFEED_TPCONTRIBUTORS_FOREX_ADDITIONALINFO = 90014
    }

    /// <summary>
    /// Interval of a broadcast key: REALTIME is 1, the same place the other stores' broadcast keys
    /// put TP_TRUE.
    /// </summary>
    public enum INFOFEEDINTERVALCODES
    {
        REALTIME = 1
    }
}
