using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids by name as the LME composite evaluation window of TickerPlant_UI reads them
    /// ((byte)TickerPlant_Common.enSegmentName.LME): the LME segment, 7, as CCommonConstants.TerminalMessageSegment.
    /// </summary>
    public enum enSegmentName
    {
        LME = 7
    }
}
