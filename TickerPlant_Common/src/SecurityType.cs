using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Security types of the ACE scrip master (CACEConstants.TICKERPLANT_SECURITY_TYPE_*): spot 0,
    /// futures 1, spreads 2.
    /// </summary>
    public enum SecurityType
    {
        SPOT = 0,
        FUT = 1,
        SPREAD = 2
    }
}
