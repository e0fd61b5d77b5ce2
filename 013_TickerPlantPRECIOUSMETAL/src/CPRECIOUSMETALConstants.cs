using System;

namespace TickerPlant_PRECIOUSMETAL
{
    /// <summary>
    /// The precious metal message code that the UI's real-time (Excel) keys name.
    /// </summary>
    public class CPRECIOUSMETALConstants
    {
        /// <summary>
        /// Message code of the precious metal touchline (1, what its message's GetMsgCode gives).
        /// </summary>
        public enum TerminalPreciousMetalMsgCode
        {
            PRECIOUSMETAL_MC = 1
        }
    }
}
