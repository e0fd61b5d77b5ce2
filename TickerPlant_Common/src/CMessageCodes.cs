using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Message codes of the terminal's messages as the windows compare them with GetMsgCode():
    /// the touchline is code 1, as the time-and-sales and market-depth key builders of TickerPlant_UI
    /// (case 1: the touchline) and the contributors' FOREX_MC = 1 have it.
    /// </summary>
    public static partial class CMessageCodes
    {
        public const int MSG_CODE_TOUCHLINE_DETAIL = 1;
    }
}
