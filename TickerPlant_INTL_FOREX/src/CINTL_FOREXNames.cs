using System;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    /// <summary>
    /// Segment id of the international forex feed (12) under the name the forex files use.
    /// </summary>
    internal enum SegmentName
    {
        INTL_FOREX = 12
    }

    /// <summary>
    /// Instrument types of the forex feed: forward (1, as the index futures type) and spot (2).
    /// </summary>
    internal enum InstrumentCategory
    {
        FUTIDX = CINTL_FOREXConstants.InfoFeedINTL_FOREXInstrumentTypes.INFOFEED_INTL_FOREX_FORWARD_INST,
        SPTCUR = CINTL_FOREXConstants.InfoFeedINTL_FOREXInstrumentTypes.INFOFEED_INTL_FOREX_SPOT_INST
    }

    /// <summary>
    /// Message codes the forex stores set on the messages they build: the terminal touchline
    /// code (1) and the spot additional-info code (90015).
    /// </summary>
    internal enum MsgCode
    {
        TouchlineData = CINTL_FOREXConstants.TerminalINTL_FOREXMsgTypes.TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE,
        AdditionalDetailData = CINTL_FOREXConstants.TerminalINTL_FOREXAdditionalMsgTypes.INFOFEED_USER_INTL_FOREX_SPOT_ADDITIONAL_INFO_MSG_CODE
    }
}
