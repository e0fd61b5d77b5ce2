using System;

namespace TickerPlant_LME
{
    /// <summary>
    /// Instrument codes of the LME socket messages that the scrip master compares against.
    /// </summary>
    public class CTickerPlantLMESocketMessage
    {
        /// <summary>
        /// Instrument code of the LME metal spreads (the touchline store writes the same text).
        /// </summary>
        public const string SPREADS = "SPREADS";
    }
}
