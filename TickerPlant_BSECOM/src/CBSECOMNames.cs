using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tests")]

namespace TickerPlant_BSECOM
{
    /// <summary>
    /// Segment id of BSECOM in the store keys (69, the segment the key comments and the
    /// terminal's portfolio search name for BSECOM).
    /// </summary>
    internal enum ETickerPlantSegmentId
    {
        BSECOM_SEGMENTID = 69
    }

    /// <summary>
    /// Instrument type in the store keys: the BSECOM FAO instrument (1), as in the fixed keys of
    /// CBSECOMMarketPictureDetail.
    /// </summary>
    internal enum ENUM_TICKERPLANT_INSTRUMENT_TYPE
    {
        INSTRUMENT_TYPE_EQUITY = 1
    }

    /// <summary>
    /// Log code of a failed key build, the code (54) the other BSECOM stores log their failures with.
    /// </summary>
    internal enum e_ErrorCodes
    {
        TICKER_PLANT_COMMON_GET_KEY_ERROR = 54
    }

    /// <summary>
    /// Return codes of the market picture stores.
    /// </summary>
    internal class C_ErrorCodes
    {
        public const short C_OLT_RETCODE_SUCCESS = 0;
        public const short C_OLT_RETCODE_ERROR = -1;
    }

    /// <summary>
    /// Return codes of the scrip master queries.
    /// </summary>
    internal class DataLayerDefinitions
    {
        public const short SUCCESS = 0;
        public const short FAILURE = -1;
    }
}
