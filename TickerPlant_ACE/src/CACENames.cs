using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tests")]

namespace TickerPlant_ACE
{
    /// <summary>
    /// Log flags of the ACE files: 48, the ACE error log of CErrorLog.
    /// </summary>
    internal enum enumErrorStrategy
    {
        P_NO_ACTION = 48
    }

    internal enum ERROR_TYPE
    {
        ET_DATA_ERRORS = 48
    }

    /// <summary>
    /// The zero that the 52-week rules treat as "not yet known".
    /// </summary>
    internal class C52Weeks
    {
        public const int C_ZERO = 0;
    }

    /// <summary>
    /// Segment (60) and FAO instrument type (1) of ACE, under the names its stores key with.
    /// </summary>
    internal enum NMK_ACE_SEGMENT_ID_TYPES
    {
        NMK_ACE_SI_NSE_FAO = 60
    }

    internal enum NMK_INSTRUMENT_TYPE_TYPES
    {
        NMK_IT_F = CACEConstants.InfoFeedACEInstrumentTypes.INFOFEED_ACE_FAO_INST
    }

    internal enum enumSegmentTypes
    {
        P_ACE_SEGMENT = 60
    }

    internal enum InstrumentIndicator
    {
        Others = CACEConstants.InfoFeedACEInstrumentTypes.INFOFEED_ACE_FAO_INST
    }

    /// <summary>
    /// Message code of a converted additional record (INFOFEED_USER_ACE_FAO_ADDITIONAL_INFO_MSG_CODE).
    /// </summary>
    internal enum NMK_ACE_OUT_STREAM_INFO_FEED
    {
        ACE_INFOFEED_ADDITIONAL_INFO = CACEConstants.TerminalACEAdditionalMsgTypes.INFOFEED_USER_ACE_FAO_ADDITIONAL_INFO_MSG_CODE
    }
}
